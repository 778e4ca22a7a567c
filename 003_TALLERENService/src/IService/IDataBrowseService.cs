/*
 * Declares the WCF contract for browsing exam master items, item data and reports, a patient's
 * exam media data, DICOM settings and care reports. Results come back through ref arguments next
 * to an int status. CreateTextFile returns void, and ImportHistoryData takes only a patient ID.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Description;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// DataBrowseService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IDataBrowseService
    {
        [OperationContract]
        int GetExamMasterItemList(IHDExamMasterItemQry clsExamMasterItemQry, ref IHDExamMasterItemsList clsExamMasterItemsList);

        /// <summary>
        /// The operation is not marked IsOneWay, so despite the void return the caller still waits
        /// for the reply.
        /// </summary>
        [OperationContract]
        void CreateTextFile(string textToAdd);

        [OperationContract]
        int GetMedItemDataList(IHDExamMasterItemDataQry clsExamMasterItemDataQry, ref IHDExamMasterItemDataList clsListExamMasterItemData);

        [OperationContract]
        int GetExamMasterItemReportList(IHDExamMasterItemReportQry clsExamMasterItemReportQry, ref IHDExamMasterItemReportList clsListExamMasterItemReport);

        /// <summary>
        /// The lookup is keyed by patient ID and exam number, not by a query object.
        /// </summary>
        [OperationContract]
        int GetPatMedDataList(string strPatientID, string strExamNo, ref IHDPatExamList clsListPatMedData);

        [OperationContract]
        int GetDicomSettingInfo(ref IHDDicomSettingInfo clsDicomSettingInfo);

        [OperationContract]
        int SearchCareReport(IHDCareReportQry clsCareReportQry, ref IHDCareReportList clsListCareReport);

        /// <summary>
        /// Only the patient ID is sent, and only the int status comes back.
        /// </summary>
        [OperationContract]
        int ImportHistoryData(string strPatientID);
    }
}
