/*
 * Declares rule operations on online medical-record requests: inserting a request, and updating or
 * deleting one keyed by the requesting doctor. It also declares a status query that fills a list.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 病案在线规则接口
    /// </summary>
    public interface IMrOnLineRule
    {
        int InsertMROnLine(IHDMROnLine clsMROnLine);
        int UpdateMROnLine(IHDMROnLine clsMROnLine, string strRequestDoctorID);
        int DeleteMROnLine(string strPatientId, int nVisitId, string strRequestDoctorId);
        int GetMROnLineStatus(IHDMROnLineQry clsMROnLineQry, ref IHDMROnLineList clsListMROnLine);
    }
}
