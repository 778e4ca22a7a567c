/*
 * Guards the item writes of FollowupVisitItemsDAO. Each public method runs CheckRequired, through
 * the inherited m_clsValidate, on the item object or the plan number. It then hands the same
 * argument to the DAO method of the same name and returns that method's result. Reading items is
 * not exposed here; IHDFollowupVisitPlanRules is the path that reads them along with their plans.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// FollowupVisitItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class FollowupVisitItemsRules : RulesBase<FollowupVisitItemsDAO, FollowupVisitItemsValidate>
    {
        public FollowupVisitItemsRules(FollowupVisitItemsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 插入计划项：计划号、项目序号必填
        /// </summary>
        public int InsertFollowupVisitPlanItem(IHDFollowupVisitPlanItem clsFollowupVisitPlanItem)
        {
            m_clsValidate.CheckRequired(clsFollowupVisitPlanItem, "clsFollowupVisitPlanItem");
            m_clsValidate.CheckRequired(clsFollowupVisitPlanItem.strPlanNo, "clsFollowupVisitPlanItem.strPlanNo");
            // The item number is required for insert only. Update below leaves it optional,
            // because a null item number there updates every item of the plan.
            m_clsValidate.CheckRequired(clsFollowupVisitPlanItem.nPlanItemNo, "clsFollowupVisitPlanItem.nPlanItemNo");
            return m_clsDAO.InsertFollowupVisitPlanItem(clsFollowupVisitPlanItem);
        }

        /// <summary>
        /// 删除计划的全部项，计划号必填
        /// </summary>
        public int DeleteFollowupVisitPlanItem(string strPlanNo)
        {
            m_clsValidate.CheckRequired(strPlanNo, "strPlanNo");
            return m_clsDAO.DeleteFollowupVisitPlanItem(strPlanNo);
        }

        /// <summary>
        /// 改计划项的状态，计划号必填
        /// </summary>
        public int UpdateFollowupVisitPlanItem(IHDFollowupVisitPlanItem clsFollowupVisitPlanItem)
        {
            m_clsValidate.CheckRequired(clsFollowupVisitPlanItem, "clsFollowupVisitPlanItem");
            // The plan number is required because the DAO's UPDATE always filters on plan_no.
            // Without it, the statement would have no plan to target.
            m_clsValidate.CheckRequired(clsFollowupVisitPlanItem.strPlanNo, "clsFollowupVisitPlanItem.strPlanNo");
            return m_clsDAO.UpdateFollowupVisitPlanItem(clsFollowupVisitPlanItem);
        }
    }
}
