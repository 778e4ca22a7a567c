/*
 * Checks the patient ID and forwards browse requests for a scheduled or a performed operation to
 * LANNEVELOperationExpInfoDAO, returning the header row count. Both methods use the same check and
 * arguments, and only the DAO method differs, which decides the source table and the name list
 * filled. It can be built from a DAO or from an NHibernate session.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationExpInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LANNEVELOperationExpInfoRules : RulesBase<LANNEVELOperationExpInfoDAO, LANNEVELOperationExpInfoValidate>
    {
        public LANNEVELOperationExpInfoRules(LANNEVELOperationExpInfoDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public LANNEVELOperationExpInfoRules(ISession session) : this(new LANNEVELOperationExpInfoDAO(session)) { }

        /// <summary>
        /// 手术预约的浏览信息（病人ID必填），返回查到的行数
        /// </summary>
        public int GetOperationScheduleInfo(string strPatientID, int nVisitID, int nOperID, ref IHDOperationExpInfo clsInfo)
        {
            // Here nOperID is a schedule ID, which the DAO matches against schedule_id.
            m_clsValidate.CheckRequired(strPatientID, "strPID");
            return m_clsDAO.GetOperationScheduleInfo(strPatientID, nVisitID, nOperID, ref clsInfo);
        }

        /// <summary>
        /// 已执行手术的浏览信息（病人ID必填），返回查到的行数
        /// </summary>
        public int GetOperationExpInfo(string strPatientID, int nVisitID, int nOperID, ref IHDOperationExpInfo clsInfo)
        {
            // Here nOperID is matched against oper_id of a performed operation, and nVisitID and
            // nOperID go unchecked.
            m_clsValidate.CheckRequired(strPatientID, "strPID");
            return m_clsDAO.GetOperationExpInfo(strPatientID, nVisitID, nOperID, ref clsInfo);
        }
    }
}
