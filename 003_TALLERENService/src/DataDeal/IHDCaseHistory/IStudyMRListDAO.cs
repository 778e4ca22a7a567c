/*
 * Data-access contract for borrowed medical records: a query object selects rows into a basic
 * record-info list passed by ref.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 借阅病案的数据访问接口
    /// </summary>
    public interface IStudyMRListDAO
    {
        int GetStudyMR(IHDStudyMRQry clsStudyMRQry, ref IHDBasicMRInfoList clsListBasicMRInfo);
    }
}
