/*
 * Record-search rule contract with three entry points over one query type: a full search, a paged
 * search that also returns the page count by ref, and a count-only search.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 病案检索规则接口
    /// </summary>
    public interface IPatRecordListRule
    {
        int SearchPatRecord(IHDPatRecordQry clsPatRecQry, ref IHDPatRecordList clsListPatRecord);
        int SearchPatRecord(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatRecordQry clsPatRecQry, ref IHDPatRecordList clsListPatRecord);
        int SearchPatRecordCount(IHDPatRecordQry clsPatRecQry, ref int nCount);
    }
}
