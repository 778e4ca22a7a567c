/*
 * Rule contract for records in archive transfer: a transfer query fills a record-info list passed
 * by ref.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 归档传输中病案规则接口
    /// </summary>
    public interface ITransferringMRListRule
    {
        int GetTransferringMR(IHDTransferringMRQry clsTransferringMRQry, ref IHDMRInfoList clsListMRInfo);
    }
}
