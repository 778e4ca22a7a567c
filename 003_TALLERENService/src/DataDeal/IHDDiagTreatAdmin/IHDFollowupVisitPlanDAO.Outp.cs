using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class IHDFollowupVisitPlanDAO
    {
        /// <summary>
        /// 复诊随访计划及各计划的项；返回查到的计划数
        /// </summary>
        public int GetFollowupVisitPlanAndItemList(IHDFollowupVisitPlanQry q, ref IHDFollowupVisitPlanList clsListFollowupVisitPlan)
        {
            FollowupVisitItemsDAO clsItemsDAO = new FollowupVisitItemsDAO(m_clsSession);
            return Fill(clsListFollowupVisitPlan, new FollowupVisitDAO(m_clsSession).PlanQuery(q), r =>
            {
                IHDFollowupVisitPlan c = FollowupVisitDAO.ReadPlan(r);
                c.clsListFollowupVisitPlanItem = new IHDFollowupVisitPlanItemList();
                clsItemsDAO.GetFollowupVisitPlanItems(c.strPlanNo, c.clsListFollowupVisitPlanItem);
                return c;
            });
        }
    }
}
