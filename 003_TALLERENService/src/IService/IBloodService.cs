/*
 * Declares the WCF contract for blood transfusion work. It covers reading, creating and updating
 * an application with its capacity and test lists, issuing new application numbers, keeping
 * transfusion records, and searching match and receipt information by patient. Applications are
 * addressed by an application number string, and transfusion records by patient ID and visit ID.
 */
using System;
using System.ServiceModel;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// BloodService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IBloodService
    {
        /// <summary>
        /// The application comes back through the ref parameter, looked up by its number.
        /// </summary>
        [OperationContract]
        int GetPatBloodApply(string strApplyNum, ref IHDPatBloodApply clsPatBloodApply);

        [OperationContract]
        int GetPatBloodCapacity(string strApplyNum, ref IHDPatBloodCapacityList clsListPatBloodCapacity);

        [OperationContract]
        int UpdatePatBloodApply(IHDPatBloodApply clsPatBloodApply);

        [OperationContract]
        int InsertPatBloodApply(IHDPatBloodApply clsPatBloodApply);

        /// <summary>
        /// The capacity entries are sent as a list, so several go in one request.
        /// </summary>
        [OperationContract]
        int InsertPatBloodCapacity(IHDPatBloodCapacityList clsListPatBloodCapacity);

        [OperationContract]
        int GetPatBloodTestAllList(IHDBloodTestQry clsBloodTestQry, ref IHDPatBloodTestList clsListBloodTest);

        [OperationContract]
        int InsertPatBloodTest(IHDPatBloodTestList clsListPatBloodTest);

        [OperationContract]
        int GetBasicPatBloodApply(string strPatID, ref IHDBasicPatBloodApplyList clsListBasicPatBloodApply);

        /// <summary>
        /// Deletes capacity entries by application number alone.
        /// </summary>
        [OperationContract]
        int DeletePatBloodCapacity(string strApplyNum);

        /// <summary>
        /// The application number is passed separately from the test list it updates.
        /// </summary>
        [OperationContract]
        int UpdatePatBloodTest(string strApplyNum, IHDPatBloodTestList clsListPatBloodTest);

        /// <summary>
        /// Takes no input; the new number comes back through the ref string.
        /// </summary>
        [OperationContract]
        int FetchNewBloodApplyNum(ref string strApplyNum);

        [OperationContract]
        int GetBloodTransfusion(string strPatID, int nVisitID, ref IHDBloodTransfusion clsBloodTransfusion);

        /// <summary>
        /// A transfusion record is addressed by patient ID and visit ID together.
        /// </summary>
        [OperationContract]
        int DeleteBloodTransfusion(string strPatientID, int nVisitID);

        [OperationContract]
        int InsertBloodTransfusion(IHDBloodTransfusion clsBloodTransfusion);

        /// <summary>
        /// Takes the application and both of its lists together, so one request carries a whole new
        /// application.
        /// </summary>
        [OperationContract]
        int CreatePatBloodApply(IHDPatBloodApply clsPatBloodApply, IHDPatBloodCapacityList clsListPatBloodCapacity, IHDPatBloodTestList clsListPatBloodTest);

        /// <summary>
        /// Takes the same three parts as CreatePatBloodApply, for changing an existing application.
        /// </summary>
        [OperationContract]
        int UpdatePatBloodApplyInfo(IHDPatBloodApply clsPatBloodApply, IHDPatBloodCapacityList clsListPatBloodCapacity, IHDPatBloodTestList clsListPatBloodTest);

        /// <summary>
        /// Match information is searched by patient ID only and returned through the ref list.
        /// </summary>
        [OperationContract]
        int SearchBloodMatchInfo(string strPatientID, ref IHDBloodMatchInfoList clsBloodMatchInfoList);

        [OperationContract]
        int SearchBloodRecInfo(string strPatientID, ref IHDBloodRecInfoList clsBloodRecInfoList);
    }
}
