/*
 * Collects lab-test query criteria: patient ID, visit number, visit time, activity number, an
 * inpatient flag and a list of result statuses. The optional values are nullable, the flag is a
 * plain bool, and the status list starts as an empty object. Every member is serialized under its
 * property name.
 */
using System;
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 检验查询条件
    /// </summary>
    [DataContract]
    public class IHDPatLabTestQry : IHDBaseInfo
    {
        /// <summary>
        /// DataContractSerializer does not call this constructor; deserialized objects skip it.
        /// </summary>
        public IHDPatLabTestQry() {
        }
        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strPatID
        {
            get { return m_strPatID; }
            set { m_strPatID = value; }
        }
        /// <summary>
        /// 住院次数
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            // The visit number and the activity number below are separate nullable ints, and
            // either can be set without the other.
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary>
        /// 住院时间
        /// </summary>
        [DataMember]
        public DateTime? dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }
        /// <summary>
        /// 活动次数
        /// </summary>
        [DataMember]
        public int? nVisitNo
        {
            // nVisitNo is a separate value from nVisitID above; setting one does not change the
            // other.
            get { return m_nVisitNo; }
            set { m_nVisitNo = value; }
        }

        /// <summary>
        /// 是否住院
        /// </summary>
        [DataMember]
        public bool bIsInPat
        {
            // This flag is a non-nullable bool, so it defaults to false, is always serialized, and
            // cannot express "not specified".
            get { return m_bIsInPat; }
            set { m_bIsInPat = value; }
        }

        /// <summary>
        /// 返回结果状态列表
        /// </summary>
        [DataMember]
        public IHDResultStatusList eListResultStatus
        {
            // The getter returns the stored list object, so callers add statuses in place. The
            // initializer gives code-built queries an empty list, but a deserialized query that
            // lacks this member, or one given null through the setter, holds null.
            get { return m_eListResultStatus; }
            set { m_eListResultStatus = value; }
        }
        /// <summary>
        /// 住院号
        /// </summary>
        private string m_strPatID;
        /// <summary>
        /// 住院次数
        /// </summary>
        private int? m_nVisitID;
        /// <summary>
        /// 住院时间
        /// </summary>
        private DateTime? m_dtVisitDate;
        /// <summary>
        /// 活动次数
        /// </summary>
        private int? m_nVisitNo;
        /// <summary>
        /// 是否住院
        /// </summary>
        private bool m_bIsInPat;
        /// <summary>
        /// 返回结果状态列表
        /// </summary>
        private IHDResultStatusList m_eListResultStatus=new IHDResultStatusList();

    }
}
