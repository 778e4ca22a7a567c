/*
 * Carries one patient's move between departments as a WCF data contract. It holds the source and
 * target department codes and names, the target ward, the time of transfer, and identifying
 * details such as name, sex, birth date, age and inpatient number. Each property reads and writes
 * its own private backing field and does nothing else. There is no validation, defaulting or
 * cross-field logic, so every value is exactly what the caller or the deserializer stored.
 * IHDADTPatList serializes a set of these records as a collection contract.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 科间转换病人
    /// </summary>
    [DataContract]
    public class IHDADTPat:IHDBaseInfo
    {
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string strName
        {
            // No Name is given in [DataMember], so the wire element takes the property name, and
            // renaming a property breaks any peer that expects the old name. No Order is set
            // either, so DataContractSerializer writes the members in ordinal name order:
            // dtBirthDate, dtTransferDateTime, nAge, strDeptNameTransferredFrom,
            // strDeptNameTransferredTo, strDeptTransferredFrom, and then the rest.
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
        /// 转出科室
        /// </summary>
        [DataMember]
        public string strDeptTransferredFrom
        {
            // This holds the department code, while the readable name lives in
            // strDeptNameTransferredFrom. Nothing keeps the two in step, so a caller that changes
            // one must set the other itself.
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
        /// 转病室时间/日期
        /// </summary>
        [DataMember]
        public DateTime? dtTransferDateTime
        {
            // Null means no transfer time was supplied. Because EmitDefaultValue is left at its
            // default of true, the serializer writes a nil element rather than omitting the
            // member.
            get
            {
                return m_dtTransferDateTime;
            }
            set
            {
                m_dtTransferDateTime = value;
            }
        }
        private DateTime? m_dtTransferDateTime;
        /// <summary>
        /// 转入病室编码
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
        /// 转出科室名称
        /// </summary>
        [DataMember]
        public string strDeptNameTransferredFrom
        {
            get
            {
                return m_strDeptNameTransferredFrom;
            }
            set
            {
                m_strDeptNameTransferredFrom = value;
            }
        }
        private string m_strDeptNameTransferredFrom;
        /// <summary>
        /// 转入科室名称
        /// </summary>
        [DataMember]
        public string strDeptNameTransferredTo
        {
            get
            {
                return m_strDeptNameTransferredTo;
            }
            set
            {
                m_strDeptNameTransferredTo = value;
            }
        }
        private string m_strDeptNameTransferredTo;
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
        public DateTime? dtBirthDate
        {
            get
            {
                return m_dtBirthDate;
            }
            set
            {
                m_dtBirthDate = value;
            }
        }
        private DateTime? m_dtBirthDate;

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
        /// 年龄
        /// </summary>
        [DataMember]
        public int? nAge
        {
            // The age is stored on its own and is never derived from dtBirthDate. Changing the
            // birth date leaves nAge as it was.
            get
            {
                return m_nAge;
            }
            set
            {
                m_nAge = value;
            }
        }
        private int? m_nAge;
    }
}
