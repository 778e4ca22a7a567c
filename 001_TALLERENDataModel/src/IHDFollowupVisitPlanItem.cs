/*
 * Serializable follow-up visit plan item. It holds the plan number and the item number within it,
 * the planned time and content, whether a message alert is wanted and its text, and the alert and
 * visit status enums. It also holds the doctor, and the patient with the visit number and time the
 * item is tied to. Every member is nullable or a reference type, so any field may arrive unset.
 * The class enforces no link between fields, for example between the alert flag and the message
 * text or alert status.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDFollowupVisitPlanItem : IHDBaseInfo
    {
        string m_strPlanNo;
        int? m_nPlanItemNo;
        DateTime? m_dtPlanDateTime;
        string m_strPlanContent;
        bool? m_bNeedMessageAlert;
        string m_strMessageContent;
        /// <summary>
        /// The two status members are nullable enums; null means no status was supplied, which is
        /// distinct from any defined enum value.
        /// </summary>
        IHDEnumMessageAlertStatus? m_eMessageAlertStatus;
        IHDEnumFollowupVisitStatus? m_eFollowupVisitStatus;
        string m_strDoctor;
        string m_strPatientId;
        int? m_nVisitNo;
        DateTime? m_dtVisitDateTime;

        [DataMember]
        public string strPlanNo { get { return m_strPlanNo; } set { m_strPlanNo = value; } }
        [DataMember]
        public int? nPlanItemNo { get { return m_nPlanItemNo; } set { m_nPlanItemNo = value; } }
        [DataMember]
        public DateTime? dtPlanDateTime { get { return m_dtPlanDateTime; } set { m_dtPlanDateTime = value; } }
        [DataMember]
        public string strPlanContent { get { return m_strPlanContent; } set { m_strPlanContent = value; } }
        [DataMember]
        public bool? bNeedMessageAlert { get { return m_bNeedMessageAlert; } set { m_bNeedMessageAlert = value; } }
        [DataMember]
        public string strMessageContent { get { return m_strMessageContent; } set { m_strMessageContent = value; } }
        [DataMember]
        public IHDEnumMessageAlertStatus? eMessageAlertStatus { get { return m_eMessageAlertStatus; } set { m_eMessageAlertStatus = value; } }
        [DataMember]
        public IHDEnumFollowupVisitStatus? eFollowupVisitStatus { get { return m_eFollowupVisitStatus; } set { m_eFollowupVisitStatus = value; } }
        [DataMember]
        public string strDoctor { get { return m_strDoctor; } set { m_strDoctor = value; } }
        [DataMember]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } }
        [DataMember]
        public int? nVisitNo { get { return m_nVisitNo; } set { m_nVisitNo = value; } }
        [DataMember]
        public DateTime? dtVisitDateTime { get { return m_dtVisitDateTime; } set { m_dtVisitDateTime = value; } }
    }
    /// <summary>
    /// Collection contract for sending lists of plan items.
    /// </summary>
    [CollectionDataContract]
    public class IHDFollowupVisitPlanItemList : IHDList<IHDFollowupVisitPlanItem> { }
}
