/*
 * Declares the WCF contract for the waiting queue: counting and listing entries for a query,
 * updating one entry and saving a clinic master row.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// WaitQueueAdminService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IWaitQueueAdminService
    {
        /// <summary>
        /// GetWaitQueueNum and GetWaitQueueInfo take the same query type; one returns the count and
        /// the other returns the list.
        /// </summary>
        [OperationContract]
        int GetWaitQueueNum(IHDWaitQueueQry clsWaitQueueQry, ref int nRecNum);

        [OperationContract]
        int GetWaitQueueInfo(IHDWaitQueueQry clsWaitQueueQry, ref IHDWaitQueueInfoList clsListWaitQueueInfo);

        [OperationContract]
        int UpdateWaitQueueInfo(IHDWaitQueueInfo clsWaitQueueInfo);

        [OperationContract]
        int SaveClinicMaster(IHDClinicMaster clsClinicMaster);
    }
}
