/*
 * Carries the details for saving one patient's department transfer as a WCF data contract. It
 * records who handled the transfer, the patient and visit, the current ward, department, bed and
 * doctor, the source department, the planned and actual target departments, and the clinical state
 * at the time. Each [DataMember] property wraps one private field with a plain getter and setter.
 * Nothing validates, defaults or links the values, and null in any nullable member means the value
 * was not supplied.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 用于转科保存信息
    /// </summary>
    [DataContract]
    public class IHDTransferInfo : IHDBaseInfo
    {
        /// <summary>
        /// 经手人员
        /// </summary>
        [DataMember]
        public string strDBUser
        {
            // The handling person is a plain string. This class performs no lookup and no check
            // against any user list.
            get
            {
                return m_strDBUser;
            }
            set
            {
                m_strDBUser = value;
            }
        }
        private string m_strDBUser;
        /// <summary>
        /// 病床号
        /// </summary>
        [DataMember]
        public int? nBedNo
        {
            // The bed number is an int?, matching nBedNo in IHDInPatBasicInfo in both name and
            // type, so the value maps across by name.
            get
            {
                return m_nBedNo;
            }
            set
            {
                m_nBedNo = value;
            }
        }
        private int? m_nBedNo;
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
        /// 病房编码
        /// </summary>
        [DataMember]
        public string strWardCode
        {
            get
            {
                return m_strWardCode;
            }
            set
            {
                m_strWardCode = value;
            }
        }
        private string m_strWardCode;
        /// <summary>
        /// 科室编码
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            get
            {
                return m_strDeptCode;
            }
            set
            {
                m_strDeptCode = value;
            }
        }
        private string m_strDeptCode;
        /// <summary>
        /// 病人编号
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
        /// 转出科室
        /// </summary>
        [DataMember]
        public string strDeptTransferredFrom
        {
            // The source department, the planned target and the actual target are three separate
            // strings. Any or all may be null.
            get
            {
                return m_strDeptTransferredFrom;
            }
            set
            {
                m_strDeptTransferredFrom = value;
            }
        }
        private string m_strDeptTransferredFrom;
        /// <summary>
        /// 计划转入科室
        /// </summary>
        [DataMember]
        public string strDeptWantedTransferredTo
        {
            // The planned target is kept apart from strDeptTransferredTo. A record can hold a plan
            // that differs from the actual target, and nothing copies one into the other.
            get
            {
                return m_strDeptWantedTransferredTo;
            }
            set
            {
                m_strDeptWantedTransferredTo = value;
            }
        }
        private string m_strDeptWantedTransferredTo;
        /// <summary>
        /// 转入科室
        /// </summary>
        [DataMember]
        public string strDeptTransferredTo
        {
            get
            {
                return m_strDeptTransferredTo;
            }
            set
            {
                m_strDeptTransferredTo = value;
            }
        }
        private string m_strDeptTransferredTo;
        /// <summary>
        /// 转病房时间/日期
        /// </summary>
        [DataMember]
        public DateTime? dtAdmWardDateTime
        {
            // This shares the name dtAdmWardDateTime with IHDInPatBasicInfo, so the two contracts
            // pair on this member by name.
            get
            {
                return m_dtAdmWardDateTime;
            }
            set
            {
                m_dtAdmWardDateTime = value;
            }
        }
        private DateTime? m_dtAdmWardDateTime;
        /// <summary>
        /// 手术日期/时间
        /// </summary>
        [DataMember]
        public DateTime? dtOpertingDate
        {
            // The member name is dtOpertingDate, not dtOperatingDate as in IHDInPatBasicInfo and
            // IHDOutPat. Because the wire name follows the property name, code that copies between
            // these contracts by member name will not pair these fields.
            get
            {
                return m_dtOpertingDate;
            }
            set
            {
                m_dtOpertingDate = value;
            }
        }
        private DateTime? m_dtOpertingDate;
        /// <summary>
        /// 护理级别
        /// </summary>
        [DataMember]
        public IHDEnumNursingClass? eNursingClass
        {
            get
            {
                return m_eNursingClass;
            }
            set
            {
                m_eNursingClass = value;
            }
        }
        private IHDEnumNursingClass? m_eNursingClass;
        /// <summary>
        /// 病人情况
        /// </summary>
        [DataMember]
        public IHDEnumPatientStatus? ePatientCondition
        {
            // This uses the same IHDEnumPatientStatus type as ePatCondition in IHDInPatBasicInfo,
            // but under a different member name. A mapping by name will miss it.
            get
            {
                return m_ePatientCondition;
            }
            set
            {
                m_ePatientCondition = value;
            }
        }
        private IHDEnumPatientStatus? m_ePatientCondition;
        /// <summary>
        /// 初步诊断
        /// </summary>
        [DataMember]
        public string strDiagnosis
        {
            get
            {
                return m_strDiagnosis;
            }
            set
            {
                m_strDiagnosis = value;
            }
        }
        private string m_strDiagnosis;
    }
}
