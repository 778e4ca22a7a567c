/*
 * Declares the WCF contract for staff lookups by query or job, staff group classes, and a doctor's
 * drug scale list. Every operation returns an int and delivers its data through a ref list that
 * the reply replaces.
 */
using System;
using System.ServiceModel;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// DoctorService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IDoctorService
    {
        [OperationContract]
        int GetStaffList(IHDStaffQryInfo clsStaffQryInfo, ref IHDStaffList clsListStaff);

        [OperationContract]
        int GetStaffListByJob(string strJob, ref IHDStaffList clsListStaff);

        [OperationContract]
        int GetStaffGroupClassList(ref IHDStaffGroupClassList clsListStaffGroupClass);

        [OperationContract]
        int GetDoctorDrugScaleList(IHDSearchDrugScaleQry clsSearDrugScale, ref IHDDrugScaleList clsListDrugScale);
    }
}
