/*
 * Represents one follow-up visit plan together with its detail items, held in a nested collection
 * so that a plan and its items serialize as one message. Every member is marked IsRequired, so
 * deserializing a message that lacks any of these elements throws, even for the nullable ones. An
 * element that is present may still be nil.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 随访计划基本信息类
    /// </summary>
    [DataContract(Name = "IHDFollowupVisitPlan")]
    public class IHDFollowupVisitPlan : IHDBaseInfo
    {
        private string m_strPatientId;//病人ID
        private string m_strPlanNo;//计划号（关键字）
        /// <summary>
        /// Nullable even though required: the element must appear, but it may carry nil.
        /// </summary>
        private int? m_nVisitNo;//随访序号
        private DateTime? m_dtVisitDateTime;//随访日期时间
        private string m_strPlanSubject;//计划内容
        private string m_strDeptCode;//科室代码
        private string m_strDoctor;//医师
        private DateTime? m_dtEnterDateTime;//录入日期时间
        /// <summary>
        /// The initializer gives new instances an empty item list, but the DataContractSerializer
        /// does not run field initializers. A deserialized plan therefore gets its list only from
        /// the incoming element, and a nil element leaves it null.
        /// </summary>
        private IHDFollowupVisitPlanItemList m_clsListFollowupVisitPlanItem = new IHDFollowupVisitPlanItemList();//关联随访计划明细

        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }
        /// <summary>
        /// 计划号（关键字）
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strPlanNo
        {
            get { return m_strPlanNo; }
            set { m_strPlanNo = value; }
        }
        /// <summary>
        /// 随访序号
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? nVisitNo
        {
            get { return m_nVisitNo; }
            set { m_nVisitNo = value; }
        }
        /// <summary>
        /// 随访日期时间
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime? dtVisitDateTime
        {
            get { return m_dtVisitDateTime; }
            set { m_dtVisitDateTime = value; }
        }
        /// <summary>
        /// 计划内容
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strPlanSubject
        {
            get { return m_strPlanSubject; }
            set { m_strPlanSubject = value; }
        }
        /// <summary>
        /// 科室代码
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        /// <summary>
        /// 医师
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }
        /// <summary>
        /// 录入日期时间
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime? dtEnterDateTime
        {
            get { return m_dtEnterDateTime; }
            set { m_dtEnterDateTime = value; }
        }


        /// <summary>
        /// 关联随访计划明细
        /// </summary>
        [DataMember(IsRequired = true)]
        public IHDFollowupVisitPlanItemList clsListFollowupVisitPlanItem
        {
            get { return m_clsListFollowupVisitPlanItem; }
            // The setter accepts any list, including null, and replaces the whole collection, so
            // callers holding the old list no longer see the plan's items.
            set { m_clsListFollowupVisitPlanItem = value; }
        }
    }

    /// <summary>
    /// 随访计划基本信息列表类
    /// </summary>
    [CollectionDataContract(Name = "IHDFollowupVisitPlanList", ItemName = "IHDFollowupVisitPlan")]
    public class IHDFollowupVisitPlanList : IHDList<IHDFollowupVisitPlan>
    { }
}
