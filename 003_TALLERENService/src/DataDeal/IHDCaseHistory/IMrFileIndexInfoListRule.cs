/*
 * Declares the rule contract for reading medical record file index entries that match a query into
 * a list.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 病历文件目录规则接口
    /// </summary>
    public interface IMrFileIndexInfoListRule
    {
        int GetMrFileIndexInfo(IHDMrFileIndexQry clsMrFileIndexQry, ref IHDDBMrFileIndexList clsListDBMrFileIndex);
    }
}
