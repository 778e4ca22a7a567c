/*
 * Rule contract for borrowed records, with the same signature as the data access: a query goes in
 * and the basic-info list is filled by ref.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 借阅病案规则接口
    /// </summary>
    public interface IStudyMRListRule
    {
        int GetStudyMR(IHDStudyMRQry clsStudyMRQry, ref IHDBasicMRInfoList clsListBasicMRInfo);
    }
}
