/*
 * Guards IHDFollowupVisitPlanDAO.GetFollowupVisitPlanAndItemList. CheckRequired runs on the query
 * object and the target plan list, then the DAO call and its result pass straight through. This is
 * the rules-level call that returns plans with their items attached.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDFollowupVisitPlanRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDFollowupVisitPlanRules : RulesBase<IHDFollowupVisitPlanDAO, IHDFollowupVisitPlanValidate>
    {
        public IHDFollowupVisitPlanRules(IHDFollowupVisitPlanDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 复诊随访计划及其项，查询对象必填
        /// </summary>
        public int GetFollowupVisitPlanAndItemList(IHDFollowupVisitPlanQry clsFollowupVisitPlanQry, ref IHDFollowupVisitPlanList clsListFollowupVisitPlan)
        {
            m_clsValidate.CheckRequired(clsFollowupVisitPlanQry, "clsFollowupVisitPlanQry");
            m_clsValidate.CheckRequired(clsListFollowupVisitPlan, "clsListFollowupVisitPlan");
            return m_clsDAO.GetFollowupVisitPlanAndItemList(clsFollowupVisitPlanQry, ref clsListFollowupVisitPlan);
        }
    }
}
