/*
 * Describes one discharged patient as a WCF data contract. It covers identity, admission and
 * discharge times, the discharging department, the doctor in charge, operation details and the
 * discharge diagnosis. Each [DataMember] property reads and writes one private field, so the class
 * neither validates nor derives any value. The nullable dates, char and enum members use null for
 * a value that was not supplied. IHDOutPatList serializes a set of these records as a collection
 * contract.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 出院病人
    /// </summary>
    [DataContract]
    public class IHDOutPat:IHDBaseInfo
    {
        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strInpNo
        {
            get
            {
                return m_strInpNo;
            }
            set
            {
                m_strInpNo = value;
            }
        }
        private string m_strInpNo;
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string strName
        {
            get
            {
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }
        private string m_strName;
        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public string strSex
        {
            get
            {
                return m_strSex;
            }
            set
            {
                m_strSex = value;
            }
        }
        private string m_strSex;
        /// <summary>
        /// 出生日期
        /// </summary>
        [DataMember]
        public DateTime? dtDateOfBirth
        {
            // Birth date here is named dtDateOfBirth, while IHDInPatBasicInfo and IHDADTPat use
            // dtBirthDate. Since wire names follow property names, these contracts do not line up
            // by member name for this value.
            get
            {
                return m_dtDateOfBirth;
            }
            set
            {
                m_dtDateOfBirth = value;
            }
        }
        private DateTime? m_dtDateOfBirth;
        /// <summary>
        /// 身分证号
        /// </summary>
        [DataMember]
        public string strIdentity
        {
            get
            {
                return m_strIdentity;
            }
            set
            {
                m_strIdentity = value;
            }
        }
        private string m_strIdentity;
        /// <summary>
        /// 病人编码
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get
            {
                return m_strPatientID;
            }
            set
            {
                m_strPatientID = value;
            }
        }
        private string m_strPatientID;
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            // The visit number is an int?, while strPatientID is a string. Both may be null,
            // because nothing requires either one.
            get
            {
                return m_nVisitID;
            }
            set
            {
                m_nVisitID = value;
            }
        }
        private int? m_nVisitID;
        /// <summary>
        /// 入院日期
        /// </summary>
        [DataMember]
        public DateTime? dtAdmissionDateTime
        {
            get
            {
                return m_dtAdmissionDateTime;
            }
            set
            {
                m_dtAdmissionDateTime = value;
            }
        }
        private DateTime? m_dtAdmissionDateTime;
        /// <summary>
        /// 出院日期
        /// </summary>
        [DataMember]
        public DateTime? dtDischargeDateTime
        {
            // No check keeps the discharge time at or after dtAdmissionDateTime. A length of stay
            // must be computed by the caller: an admission at 08:00 and a discharge nine days
            // later at 08:00 give a TimeSpan of 9.00:00:00, and either operand may be null.
            get
            {
                return m_dtDischargeDateTime;
            }
            set
            {
                m_dtDischargeDateTime = value;
            }
        }
        private DateTime? m_dtDischargeDateTime;
        /// <summary>
        /// 出院科室名称
        /// </summary>
        [DataMember]
        public string strDeptDischargeFrom
        {
            // The discharging department is a plain string that is not compared with any other
            // member.
            get
            {
                return m_strDeptDischargeFrom;
            }
            set
            {
                m_strDeptDischargeFrom = value;
            }
        }
        private string m_strDeptDischargeFrom;
        /// <summary>
        /// 出院情况
        /// </summary>
        [DataMember]
        public char? chDischargeDisposition
        {
            // Because this is a char?, the disposition travels as one character or as null. The
            // meaning of each character is not defined in this class.
            get
            {
                return m_chDischargeDisposition;
            }
            set
            {
                m_chDischargeDisposition = value;
            }
        }
        private char? m_chDischargeDisposition;
        /// <summary>
        /// 主管医师
        /// </summary>
        [DataMember]
        public string strDoctorInCharge
        {
            get
            {
                return m_strDoctorInCharge;
            }
            set
            {
                m_strDoctorInCharge = value;
            }
        }
        private string m_strDoctorInCharge;
        /// <summary>
        /// 手术日期
        /// </summary>
        [DataMember]
        public DateTime? dtOperatingDate
        {
            // The operation date, description, anaesthesia method and strOperator are independent.
            // A record may carry a description with no date, or the reverse, since none of them is
            // required.
            get
            {
                return m_dtOperatingDate;
            }
            set
            {
                m_dtOperatingDate = value;
            }
        }
        private DateTime? m_dtOperatingDate;
        /// <summary>
        /// 手术
        /// </summary>
        [DataMember]
        public string strOperationDesc
        {
            get
            {
                return m_strOperationDesc;
            }
            set
            {
                m_strOperationDesc = value;
            }
        }
        private string m_strOperationDesc;
        /// <summary>
        /// 麻醉方法
        /// </summary>
        [DataMember]
        public string strAnaesthesiaMethod
        {
            get
            {
                return m_strAnaesthesiaMethod;
            }
            set
            {
                m_strAnaesthesiaMethod = value;
            }
        }
        private string m_strAnaesthesiaMethod;
        /// <summary>
        /// 术者
        /// </summary>
        [DataMember]
        public string strOperator
        {
            // Here strOperator is the surgeon. IHDInPatBasicInfo uses the same member name for the
            // person handling the record, so a name match across the two contracts does not mean
            // the same role.
            get
            {
                return m_strOperator;
            }
            set
            {
                m_strOperator = value;
            }
        }
        private string m_strOperator;
        /// <summary>
        /// 愈合情况
        /// </summary>
        [DataMember]
        public string strHeal
        {
            get
            {
                return m_strHeal;
            }
            set
            {
                m_strHeal = value;
            }
        }
        private string m_strHeal;
        /// <summary>
        /// 出院诊断类别
        /// </summary>
        [DataMember]
        public IHDEnumDiagnosisType? eDiagnosisType
        {
            // The diagnosis category and strDiagnosisDesc are stored separately. Nothing ties a
            // given IHDEnumDiagnosisType value to the text that accompanies it.
            get
            {
                return m_eDiagnosisType;
            }
            set
            {
                m_eDiagnosisType = value;
            }
        }
        private IHDEnumDiagnosisType? m_eDiagnosisType;
        /// <summary>
        /// 出院诊断
        /// </summary>
        [DataMember]
        public string strDiagnosisDesc
        {
            get
            {
                return m_strDiagnosisDesc;
            }
            set
            {
                m_strDiagnosisDesc = value;
            }
        }
        private string m_strDiagnosisDesc;


    }
}
