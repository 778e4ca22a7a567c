/*
 * Validates the patient id and the target list before passing the visit's operation summary query
 * to the DAO; nVisitID goes through without a check.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperationInfoSummaryListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LANNEVELPatOperationInfoSummaryListRules : RulesBase<LANNEVELPatOperationInfoSummaryListDAO, LANNEVELPatOperationInfoSummaryListValidate>
    {
        public LANNEVELPatOperationInfoSummaryListRules(LANNEVELPatOperationInfoSummaryListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public LANNEVELPatOperationInfoSummaryListRules(ISession session) : this(new LANNEVELPatOperationInfoSummaryListDAO(session)) { }

        /// <summary>
        /// 一次住院的手术摘要（病人ID必填），返回查到的行数
        /// </summary>
        public int GetPatOperInfoSummary(string strPatientID, int nVisitID, ref IHDPatOperationInfoSummaryList clsList)
        {
            // The patient id is checked before the list, so when both are missing the id check
            // runs first.
            m_clsValidate.CheckRequired(strPatientID, "strPatID");
            m_clsValidate.CheckRequired(clsList, "clsListPatOperationInfoSummary");
            return m_clsDAO.GetPatOperInfoSummary(strPatientID, nVisitID, ref clsList);
        }
    }
}
