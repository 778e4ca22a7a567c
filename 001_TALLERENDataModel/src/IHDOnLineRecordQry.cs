/*
 * Gathers the criteria for an online record-request query: requesting doctor, request status,
 * ward, patient, visit number, visit department, a list of patient status changes and a search
 * type. Each is a property over its own private field, and all are data members. The optional
 * values use nullable types, the status-change list starts empty, and the search type is a plain
 * enum that always carries a value.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 在线病历查询条件
    /// </summary>
    [DataContract]
    public class IHDOnLineRecordQry : IHDBaseInfo
    {
        /// <summary>
        /// DataContractSerializer does not call this constructor, so only objects created in code
        /// run it.
        /// </summary>
        public IHDOnLineRecordQry() { }
        /// <summary>
        /// 申请医生编号
        /// </summary>
        [DataMember]
        public string strRequestDoctorID
        {
            get { return m_strRequestDoctorID; }
            set { m_strRequestDoctorID = value; }
        }
        /// <summary>
        /// 申请病历的状态
        /// </summary>
        [DataMember]
        public IHDEnumMROnLineStatus? eStatus
        {
            // A nullable enum, so a query can leave the request status null, which is different
            // from the enum's zero value.
            get { return m_eStatus; }
            set { m_eStatus = value; }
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
        /// 就诊次数
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            // The visit number is nullable; null is kept apart from visit 0.
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary>
        /// 就诊科室编号
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        /// <summary>
        /// 当前患者状态列表
        /// </summary>
        [DataMember]
        public IHDEnumPatStatusChgList ListAction
        {
            // The getter returns the list object stored in the field, so callers add entries to it
            // in place. The initializer gives code-built objects an empty list, but a deserialized
            // query that lacks this member, or one whose setter received null, holds null.
            get { return m_ListAction; }
            set { m_ListAction = value; }
        }
        /// <summary>
        /// 换单条件
        /// </summary>
        [DataMember]
        public IHDEnumOnlineRecordSearchType eSearchType
        {
            // This enum is not nullable: when it is never set it carries the enum's zero value and
            // is always serialized, so every query states a search type.
            get { return m_eSearchType; }
            set { m_eSearchType = value; }
        }
        /// <summary>
        /// 申请医生编号
        /// </summary>
        private string m_strRequestDoctorID;
        /// <summary>
        /// 申请病历的状态
        /// </summary>
        private IHDEnumMROnLineStatus? m_eStatus;
        /// <summary>
        /// 病区编号
        /// </summary>
        private string m_strWardCode;
        /// <summary>
        /// 住院号
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// 就诊次数
        /// </summary>
        private int? m_nVisitID;
        /// <summary>
        /// 就诊科室编号
        /// </summary>
        private string m_strDeptCode;
        /// <summary>
        /// 当前患者状态列表
        /// </summary>
        private IHDEnumPatStatusChgList m_ListAction=new IHDEnumPatStatusChgList();
        /// <summary>
        /// 换单条件
        /// </summary>
        private IHDEnumOnlineRecordSearchType m_eSearchType;
    }
}
