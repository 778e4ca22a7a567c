/*
 * Contract for listing newly admitted patients: a query object goes in, a list is filled by ref,
 * and an int comes back.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 当天新入院病人规则接口
    /// </summary>
    public interface INewInPatsListRule
    {
        int GetNewInPats(IHDNewInPatsQry clsNewInPatsQry, ref IHDInPatBasicInfoList clsListInPatBasicInfo);
    }
}
