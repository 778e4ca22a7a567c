/*
 * Collects diagnosis query criteria: requesting doctor, department, ward, patient, visit number,
 * diagnosis type and diagnosis number. Each is a property over a private field with no checks. The
 * numeric and enum members are nullable, so any of them can be left null apart from a real value.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 诊断查询使用数据模型
    /// </summary>
    [DataContract]
    public class IHDPatDiagnosisQry : IHDBaseInfo
    {
        /// <summary>
        /// DataContractSerializer does not call this constructor, so setup added here would not
        /// reach deserialized queries.
        /// </summary>
        public IHDPatDiagnosisQry() {
        }
        /// <summary>
        /// 申请病历的医生编号
        /// </summary>
        [DataMember]
        public string strRequestDoctorId
        {
            // The doctor ID is passed through unchanged; null and empty strings are both accepted.
            get { return m_strRequestDoctorId; }
            set { m_strRequestDoctorId = value; }
        }
        /// <summary>
        /// 科室编号
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        /// <summary>
        /// 病区编号
        /// </summary>
        [DataMember]
        public string strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }
        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// 病人就诊次数
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            // The visit number is nullable, so null stays distinct from visit 0.
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary>
        /// 病人诊断类型
        /// </summary>
        [DataMember]
        public IHDEnumDiagnosisType? eDiagnosisType
        {
            // The diagnosis type is a nullable enum; null is kept apart from the enum's zero
            // value.
            get { return m_eDiagnosisType; }
            set { m_eDiagnosisType = value; }
        }
        /// <summary>
        /// 诊断次数
        /// </summary>
        [DataMember]
        public int? nDiagnosisNo
        {
            // The diagnosis number is nullable in the same way, so a query can give a type without
            // a number or a number without a type.
            get { return m_nDiagnosisNo; }
            set { m_nDiagnosisNo = value; }
        }
        /// <summary>
        /// 申请病历的医生编号
        /// </summary>
        private string m_strRequestDoctorId;
        /// <summary>
        /// 科室编号
        /// </summary>
        private string m_strDeptCode;
        /// <summary>
        /// 病区编号
        /// </summary>
        private string m_strWardCode;
        /// <summary>
        /// 住院号
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// 病人就诊次数
        /// </summary>
        private int? m_nVisitID;
        /// <summary>
        /// 病人诊断类型
        /// </summary>
        private IHDEnumDiagnosisType? m_eDiagnosisType;
        /// <summary>
        /// 诊断次数
        /// </summary>
        private int? m_nDiagnosisNo;
    }
}
