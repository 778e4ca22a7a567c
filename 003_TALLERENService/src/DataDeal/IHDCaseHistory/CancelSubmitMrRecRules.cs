/*
 * Business rules for cancel-submit records: each method checks required arguments through the
 * inherited validator and then delegates to CancelSubmitMrRecDAO. Saving does not assign serial
 * numbers. Each record must already carry one, usually obtained from FetchNewCancelSubmitMrRecNo,
 * before the list is saved.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// CancelSubmitMrRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class CancelSubmitMrRecRules : RulesBase<CancelSubmitMrRecDAO, CancelSubmitMrRecValidate>
    {
        public CancelSubmitMrRecRules(CancelSubmitMrRecDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 新的撤消记录序号（序列）
        /// </summary>
        public int FetchNewCancelSubmitMrRecNo()
        {
            return m_clsDAO.FetchNewCancelSubmitMrRecNo();
        }

        /// <summary>
        /// 保存撤消记录列表，每条病人ID必填；返回插入的行数
        /// </summary>
        public int SaveCancelSubmitMrRec(IHDCancelSubmitMrRecList clsListCancelSubmitMrRec)
        {
            m_clsValidate.CheckRequired(clsListCancelSubmitMrRec, "clsListCancelSubmitMrRec");
            int nCount = 0;
            // Records are checked and inserted one at a time. If the check or insert of a later
            // record throws, the earlier inserts have already been sent to the database. For
            // example, three records that each insert one row return 3.
            foreach (IHDCancelSubmitMrRec clsCancelSubmitMrRec in clsListCancelSubmitMrRec)
            {
                m_clsValidate.CheckRequired(clsCancelSubmitMrRec.strPatientId, "strPatientId");
                nCount += m_clsDAO.InsertCancelSubmitMrRec(clsCancelSubmitMrRec);
            }
            return nCount;
        }

        /// <summary>
        /// 撤消记录（按提交科室、提交医生、撤消时间范围），返回条数
        /// </summary>
        public int SearchCancelSubmitMrRec(IHDCancelSubmitMrRecQry clsCancelSubmitMrRecQry, ref IHDCancelSubmitMrRecList clsListCancelSubmitMrRec)
        {
            m_clsValidate.CheckRequired(clsCancelSubmitMrRecQry, "clsCancelSubmitMrRecQry");
            m_clsValidate.CheckRequired(clsListCancelSubmitMrRec, "clsListCancelSubmitMrRec");
            // Both the query and the list are checked before the DAO adds conditions for whichever
            // query fields are set.
            return m_clsDAO.SearchCancelSubmitMrRec(clsCancelSubmitMrRecQry, ref clsListCancelSubmitMrRec);
        }
    }
}
