/*
 * Declares the WCF contract for bed administration: listing, counting, searching, adding,
 * changing, deleting and swapping beds. It also provides the data a nurse or a doctor loads at
 * login. Each operation returns an int, and other results travel back through ref parameters.
 */
using IHD.ExceptionHandling;
using IHD.Lib;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// BedAdminService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IBedAdminService
    {
        [OperationContract]
        int GetBedPatInfoList(string strWardCode, ref IHDBedPatInfoList clsListBedPatInfo);

        /// <summary>
        /// GetBedCount and GetBedPatCount take the same query type and both answer through the ref
        /// count.
        /// </summary>
        [OperationContract]
        int GetBedCount(IHDBedInfoQry clsBedInfoQry, ref int nBedCnt);

        [OperationContract]
        int GetBedPatCount(IHDBedInfoQry clsBedInfoQry, ref int nBedCnt);

        [OperationContract]
        int SearchBedInfoList(IHDBedInfoQry clsBedInfoQry, ref IHDBedInfoList clsListBedInfo);

        [OperationContract]
        int UpdateBedInfo(IHDBedInfo clsBedInfo);

        [OperationContract]
        int InsertBed(IHDBedInfo clsBedInfo);

        [OperationContract]
        int DeleteBed(IHDBedInfo clsBedInfo);

        /// <summary>
        /// A whole list of bed changes goes in one call.
        /// </summary>
        [OperationContract]
        int ChangeBed(IHDChangeBedList clsListChanegBed);

        /// <summary>
        /// One call returns three lists through ref parameters. eDiagnosisType is nullable, so a
        /// client may send no diagnosis type.
        /// </summary>
        [OperationContract]
        int NurseLogin(string strWardCode, string strDBUser, IHDEnumDiagnosisType? eDiagnosisType, ref IHDBedPatInfoList clsListBedPatInfo, ref IHDRemindCaptionList clsListRemindCaption, ref IHDPatDiagnosisList clsListPatDiagnosis);

        /// <summary>
        /// The patient record comes back through the ref parameter, selected by the query object.
        /// </summary>
        [OperationContract]
        int DoctorLogin(IHDPatMrQuery clsIHDPatMrQuery, ref IHDPatMrInfo clsMRInfo);
    }
}
