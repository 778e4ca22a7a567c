/*
 * Declares rule operations on the medical record index: inserting an entry, reading a visit's
 * status through a nullable ref, and setting that status together with a submitting doctor.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 病案索引规则接口
    /// </summary>
    public interface IMrIndexRule
    {
        int InsertMrIndex(IHDMRIndex clsMRIndex);
        int GetMRIndexStatus(string strPatientID, int nVisitID, ref IHDEnumMRIndexStatus? eMRIndexStatus);
        int UpdateMRIndexStatus(string strPatientID, int nVisitID, string strSubmitDoctorID, IHDEnumMRIndexStatus eMRIndexStatus);
    }
}
