/*
 * Rule-layer contract that mirrors the record-report data access, with the same two doctor-keyed
 * lookups, each filling a list passed by ref.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 出院与未分床病人病案规则接口
    /// </summary>
    public interface IPatMRReportRule
    {
        int GetDischargedPatMR(string strDoctorID, ref IHDDischargedMRlist clsListDischargedMR);
        int GetUnArrangedInHospitalPatMR(string strDoctorID, ref IHDUnArrangedInHospitalPatMRList clsListUnArrangedInHospitalPatMR);
    }
}
