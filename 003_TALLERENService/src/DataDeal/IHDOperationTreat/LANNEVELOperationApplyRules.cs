/*
 * Checks the patient ID and forwards a single operation schedule lookup to
 * LANNEVELOperationApplyDAO, returning its header row count. It can be built from a DAO or from an
 * NHibernate session, which creates the DAO.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationApplyRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LANNEVELOperationApplyRules : RulesBase<LANNEVELOperationApplyDAO, LANNEVELOperationApplyValidate>
    {
        public LANNEVELOperationApplyRules(LANNEVELOperationApplyDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public LANNEVELOperationApplyRules(ISession session) : this(new LANNEVELOperationApplyDAO(session)) { }

        /// <summary>
        /// 读一个手术预约（病人ID必填），返回查到的行数
        /// </summary>
        public int GetOperationSchedule(string strPatientID, int nVisitID, int nScheduleID, ref IHDOperationApply clsOperationApply)
        {
            // Visit and schedule IDs are ints and go to the DAO unchecked.
            m_clsValidate.CheckRequired(strPatientID, "strPID");
            return m_clsDAO.GetOperationSchedule(strPatientID, nVisitID, nScheduleID, ref clsOperationApply);
        }
    }
}
