/*
 * Data-access contract for medical-record reporting keyed by a doctor ID: one call fills
 * discharged-patient records, the other in-hospital records without a bed.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 病案上报的数据访问接口
    /// </summary>
    public interface IPatMRReportDAO
    {
        int GetDischargedPatMR(string strDoctorID, ref IHDDischargedMRlist clsListDischargedMR);
        int GetUnArrangedInHospitalPatMR(string strDoctorID, ref IHDUnArrangedInHospitalPatMRList clsListUnArrangedInHospitalPatMR);
    }
}
