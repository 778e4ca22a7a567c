/*
 * Declares the rule contract for infectious disease reports: reading one patient visit's reports
 * into a list, and inserting or updating a single report.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 传染病报告规则接口
    /// </summary>
    public interface IInfectDiagReportRule
    {
        int GetInfectDiagRepInfo(string strPatientID, int nVisitId, ref IHDInfectDiagRepInfoList clsListInfectDiagRepInfo);
        int InsertInfectDiagRepInfo(IHDInfectDiagRepInfo clsInfectDiagRepInfo);
        int UpdateInfectDiagRepInfo(IHDInfectDiagRepInfo clsInfectDiagRepInfo);
    }
}
