/*
 * Requires a query object and a target list, then forwards both to TransferringMRListDAO and
 * returns its row count. The department list and patient inside the query stay optional.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// TransferringMRListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class TransferringMRListRule : RulesBase<TransferringMRListDAO, TransferringMRListValidate>, ITransferringMRListRule
    {
        public TransferringMRListRule(TransferringMRListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 已出院、病案在传输中（待归档）的住院记录，按出院科室列表、病人ID；返回条数
        /// </summary>
        public int GetTransferringMR(IHDTransferringMRQry clsTransferringMRQry, ref IHDMRInfoList clsListMRInfo)
        {
            m_clsValidate.CheckRequired(clsTransferringMRQry, "clsTransferringMRQry");
            m_clsValidate.CheckRequired(clsListMRInfo, "clsListMRInfo");
            return m_clsDAO.GetTransferringMR(clsTransferringMRQry, ref clsListMRInfo);
        }
    }
}
