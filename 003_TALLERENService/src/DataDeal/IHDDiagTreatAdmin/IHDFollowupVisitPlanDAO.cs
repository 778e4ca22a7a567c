/*
 * Loads plans with their items in one call. It reuses FollowupVisitDAO's PlanQuery and ReadPlan,
 * so the filters and plan_no order match GetFollowupVisitPlanList. For every plan row, the lambda
 * gives the plan a new item list and fills it through FollowupVisitItemsDAO on the same session.
 * That means one extra item query runs per plan returned.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDFollowupVisitPlanDAO：数据访问
    /// </summary>
    public class IHDFollowupVisitPlanDAO : DAOBase
    {
        public IHDFollowupVisitPlanDAO(ISession session) : base(session) { }

        /// <summary>
        /// 复诊随访计划及各计划的项；返回查到的计划数
        /// </summary>
        public int GetFollowupVisitPlanAndItemList(IHDFollowupVisitPlanQry clsFollowupVisitPlanQry, ref IHDFollowupVisitPlanList clsListFollowupVisitPlan)
        {
            // Created once, outside the lambda, and reused for every plan row instead of being
            // built per row.
            FollowupVisitItemsDAO clsItemsDAO = new FollowupVisitItemsDAO(m_clsSession);
            return Fill(clsListFollowupVisitPlan, new FollowupVisitDAO(m_clsSession).PlanQuery(clsFollowupVisitPlanQry), clsRow =>
            {
                IHDFollowupVisitPlan clsFollowupVisitPlan = FollowupVisitDAO.ReadPlan(clsRow);
                clsFollowupVisitPlan.clsListFollowupVisitPlanItem = new IHDFollowupVisitPlanItemList();
                clsItemsDAO.GetFollowupVisitPlanItems(clsFollowupVisitPlan.strPlanNo, clsFollowupVisitPlan.clsListFollowupVisitPlanItem);
                return clsFollowupVisitPlan;
            });
        }
    }
}
