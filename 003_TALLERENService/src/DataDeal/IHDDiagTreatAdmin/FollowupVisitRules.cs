/*
 * Guards FollowupVisitDAO for plan rows. The list query requires both the query object and the
 * target list. Insert and update share CheckPlan. Fetching a new plan number runs with no checks.
 * Each method returns whatever its DAO call returns, for example 1 from FetchFollowupVisitPlanNo.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// FollowupVisitRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class FollowupVisitRules : RulesBase<FollowupVisitDAO, FollowupVisitValidate>
    {
        public FollowupVisitRules(FollowupVisitDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 复诊随访计划列表，查询对象必填
        /// </summary>
        public int GetFollowupVisitPlanList(IHDFollowupVisitPlanQry clsFollowupVisitPlanQry, ref IHDFollowupVisitPlanList clsListFollowupVisitPlan)
        {
            m_clsValidate.CheckRequired(clsFollowupVisitPlanQry, "clsFollowupVisitPlanQry");
            // The target list is checked as well as the query, since the DAO fills it in place
            // through Fill.
            m_clsValidate.CheckRequired(clsListFollowupVisitPlan, "clsListFollowupVisitPlan");
            return m_clsDAO.GetFollowupVisitPlanList(clsFollowupVisitPlanQry, ref clsListFollowupVisitPlan);
        }

        /// <summary>
        /// 新计划号
        /// </summary>
        public int FetchFollowupVisitPlanNo(ref string strPlanNo)
        {
            // No check is needed here; the string argument is only written, by the DAO, from the
            // sequence.
            return m_clsDAO.FetchFollowupVisitPlanNo(ref strPlanNo);
        }

        /// <summary>
        /// 插入复诊随访计划：计划号、病人ID必填
        /// </summary>
        public int InsertFollowupVisitPlan(IHDFollowupVisitPlan clsFollowupVisitPlan)
        {
            CheckPlan(clsFollowupVisitPlan);
            return m_clsDAO.InsertFollowupVisitPlan(clsFollowupVisitPlan);
        }

        /// <summary>
        /// 改复诊随访计划：计划号、病人ID必填
        /// </summary>
        public int UpdateFollowupVisitPlan(IHDFollowupVisitPlan clsFollowupVisitPlan)
        {
            CheckPlan(clsFollowupVisitPlan);
            return m_clsDAO.UpdateFollowupVisitPlan(clsFollowupVisitPlan);
        }

        /// <summary>
        /// Insert and update require the same three things: the plan object, its plan number (which
        /// is also the UPDATE key), and its patient ID. Other members, such as visit number,
        /// department and doctor, may be null.
        /// </summary>
        private void CheckPlan(IHDFollowupVisitPlan clsFollowupVisitPlan)
        {
            m_clsValidate.CheckRequired(clsFollowupVisitPlan, "clsFollowupVisitPlan");
            m_clsValidate.CheckRequired(clsFollowupVisitPlan.strPlanNo, "clsFollowupVisitPlan.strPlanNo");
            m_clsValidate.CheckRequired(clsFollowupVisitPlan.strPatientId, "clsFollowupVisitPlan.strPatientId");
        }
    }
}
