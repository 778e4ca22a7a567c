/*
 * Declares the rule-layer contract with the same signature as the in-hospital medical record DAO
 * method.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 在院病人病案规则接口
    /// </summary>
    public interface IInHospitalPatMRListRule
    {
        int GetInHospitalPatMR(IHDInHospitalMRQry clsInHospitalMRQry, ref IHDMRInfoList clsListMRInfo);
    }
}
