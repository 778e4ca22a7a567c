/*
 * Carries one visit record of a given patient as a data contract. Every value is a [DataMember]
 * property backed by a private field, with no validation or derived values, so whatever the caller
 * sets is what gets serialized. Numbers and dates are nullable, which lets a record leave them
 * unset rather than showing zero or DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 指定患者的某次就诊记录
    /// </summary>
    [DataContract]
    public class LANNEVELClinicRec : LANNEVELBaseInfo
    {
        #region 自定义属性

        /// <summary>
        /// The serializer uses the property names, not these field names. Fields can be renamed
        /// freely, but renaming a property changes the serialized contract.
        /// </summary>
        private string m_strName;
        /// <summary>
        /// Visit number and serial number are nullable ints, so an unset value is null, not zero.
        /// </summary>
        private Nullable<int> m_nVisitNO;
        private string m_strPatientID;
        private string m_strClinicType;
        private Nullable<int> m_nSerialNO;
        /// <summary>
        /// Visit date and registering date are separate nullable DateTime values, and nothing here
        /// keeps them in any order relative to each other.
        /// </summary>
        private Nullable<DateTime> m_dtVisitDate;
        private string m_strIdentity;
        private string m_strChargeType;
        private string m_strSex;
        /// <summary>
        /// Age is a plain nullable int with no unit or range check, and it is not computed from any
        /// date in this class.
        /// </summary>
        private Nullable<int> m_nAge;
        private string m_strInsuranceType;
        private string m_strDeptName;
        private string m_strVisitDept;
        private Nullable<DateTime> m_dtRegisteringDate;
        /// <summary>
        /// Kept as a single string that this class neither builds nor splits, so whatever format
        /// the filler uses is passed through as is.
        /// </summary>
        private string m_strDoctor;
        /// <summary>
        ///  姓名
        /// </summary>
        [DataMember]
        public string strName { get { return m_strName; } set { m_strName = value; } }
        /// <summary>
        ///  就诊号
        /// </summary>
        [DataMember]
        public Nullable<int> nVisitNO { get { return m_nVisitNO; } set { m_nVisitNO = value; } }
        /// <summary>
        ///  病历号
        /// </summary>
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }
        /// <summary>
        ///  就诊类型
        /// </summary>
        [DataMember]
        public string strClinicType { get { return m_strClinicType; } set { m_strClinicType = value; } }
        /// <summary>
        ///  序列号
        /// </summary>
        [DataMember]
        public Nullable<int> nSerialNO { get { return m_nSerialNO; } set { m_nSerialNO = value; } }
        /// <summary>
        ///  日期
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtVisitDate { get { return m_dtVisitDate; } set { m_dtVisitDate = value; } }
        /// <summary>
        ///  身份
        /// </summary>
        [DataMember]
        public string strIdentity { get { return m_strIdentity; } set { m_strIdentity = value; } }
        /// <summary>
        ///  费用类型
        /// </summary>
        [DataMember]
        public string strChargeType { get { return m_strChargeType; } set { m_strChargeType = value; } }
        /// <summary>
        ///  性别
        /// </summary>
        [DataMember]
        public string strSex { get { return m_strSex; } set { m_strSex = value; } }
        /// <summary>
        ///  年龄
        /// </summary>
        [DataMember]
        public Nullable<int> nAge { get { return m_nAge; } set { m_nAge = value; } }
        /// <summary>
        ///  保险类型
        /// </summary>
        [DataMember]
        public string strInsuranceType { get { return m_strInsuranceType; } set { m_strInsuranceType = value; } }
        /// <summary>
        ///  挂号科室名称
        /// </summary>
        [DataMember]
        public string strDeptName { get { return m_strDeptName; } set { m_strDeptName = value; } }
        /// <summary>
        ///  就诊科室名称
        /// </summary>
        [DataMember]
        public string strVisitDept { get { return m_strVisitDept; } set { m_strVisitDept = value; } }
        /// <summary>
        ///  挂号日期
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtRegisteringDate { get { return m_dtRegisteringDate; } set { m_dtRegisteringDate = value; } }
        /// <summary>
        ///  医生+就诊类型
        /// </summary>
        [DataMember]
        public string strDoctor { get { return m_strDoctor; } set { m_strDoctor = value; } }
        #endregion
    }
}
