/*
 * Represents a patient who has been registered but not yet admitted, as a WCF data contract. It
 * holds name, sex, birth date, charge type, clinic diagnosis, mailing address, registration date,
 * department name and a patient identifier. Every [DataMember] property is a plain pass-through to
 * its private field, so values are stored exactly as given and nothing is checked.
 * IHDWaitingPatList serializes a set of these records as a collection contract.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 待入院病例
    /// </summary>
    [DataContract]
    public class IHDWaitingPat:IHDBaseInfo
    {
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
        /// 姓别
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
        /// 费用类型
        /// </summary>
        [DataMember]
        public string strChargeType
        {
            get
            {
                return m_strChargeType;
            }
            set
            {
                m_strChargeType = value;
            }
        }
        private string m_strChargeType;
        /// <summary>
        /// 诊断
        /// </summary>
        [DataMember]
        public string strClinicDiagnosis
        {
            get
            {
                return m_strClinicDiagnosis;
            }
            set
            {
                m_strClinicDiagnosis = value;
            }
        }
        private string m_strClinicDiagnosis;
        /// <summary>
        /// 通信地址
        /// </summary>
        [DataMember]
        public string strMailingAddress
        {
            get
            {
                return m_strMailingAddress;
            }
            set
            {
                m_strMailingAddress = value;
            }
        }
        private string m_strMailingAddress;
        /// <summary>
        /// 登记日期
        /// </summary>
        [DataMember]
        public DateTime? dtRegisteringDate
        {
            // Null means no registration time was supplied. Nothing orders this date against
            // dtDateOfBirth.
            get
            {
                return m_dtRegisteringDate;
            }
            set
            {
                m_dtRegisteringDate = value;
            }
        }
        private DateTime? m_dtRegisteringDate;
        /// <summary>
        /// 科室名称
        /// </summary>
        [DataMember]
        public string strDeptName
        {
            // Only the department name is carried here, with no matching code member.
            get
            {
                return m_strDeptName;
            }
            set
            {
                m_strDeptName = value;
            }
        }
        private string m_strDeptName;
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string strPatID
        {
            // The identifier here is strPatID, whereas the other patient contracts use
            // strPatientID. Copying by member name between them will not pair these fields.
            get
            {
                return m_strPatID;
            }
            set
            {
                m_strPatID = value;
            }
        }
        private string m_strPatID;
    }
}
