using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class IHDFollowupVisitPlanRules
    {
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
