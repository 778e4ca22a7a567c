/*
 * Declares the data-access contract for reading in-hospital patients' medical records that match a
 * query into a caller's list.
 */
using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 在院病人病案的数据访问接口
    /// </summary>
    public interface IInHospitalPatMRListDAO
    {
        int GetInHospitalPatMR(IHDInHospitalMRQry clsInHospitalMRQry, ref IHDMRInfoList clsListMRInfo);
    }
}
