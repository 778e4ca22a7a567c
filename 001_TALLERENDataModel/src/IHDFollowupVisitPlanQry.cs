/*
 * Holds the criteria for looking up follow-up visit plans: patient, plan number and department,
 * plus a flag saying whether detail items should be fetched too. All four members are required on
 * the wire.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 随访计划查询类
    /// </summary>
    [DataContract(Name = "IHDFollowupVisitPlanQry")]
    public class IHDFollowupVisitPlanQry : IHDBaseInfo
    {
        private string m_strPatientId;//随访编号
        private string m_strPlanNo;//随访计划编号
        private string m_strDeptCode;//科室代码
        /// <summary>
        /// A plain bool, not nullable, so an unset query sends false and never omits the choice;
        /// the element must still appear when deserialized.
        /// </summary>
        private bool m_bQryItems;//子表标识

        /// <summary>
        /// 随访编号
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }
        /// <summary>
        /// 随访计划编号
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strPlanNo
        {
            get { return m_strPlanNo; }
            set { m_strPlanNo = value; }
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
        /// 子表标识
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool bQryItems
        {
            get { return m_bQryItems; }
            set { m_bQryItems = value; }
        }
    }
}
