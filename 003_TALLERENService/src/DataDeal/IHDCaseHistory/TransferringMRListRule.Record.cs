using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 归档传输中病案规则接口
    /// </summary>
    public partial interface ITransferringMRListRule
    {
        int GetTransferringMR(IHDTransferringMRQry clsTransferringMRQry, ref IHDMRInfoList clsListMRInfo);
    }

    public partial class TransferringMRListRule : ITransferringMRListRule
    {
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
