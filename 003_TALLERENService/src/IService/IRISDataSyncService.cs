/*
 * Declares the WCF contract for syncing RIS current prices and clinic-versus-charge data, started
 * and stopped through a flag pair. Unlike the other contracts, the sync operations return their
 * lists directly instead of through ref parameters.
 */
using System;
using System.ServiceModel;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// RISDataSyncService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IRISDataSyncService
    {
        [OperationContract]
        int STARTEMRRISFlag();

        /// <summary>
        /// Returns void, so the caller gets no status back. A failure reaches the caller only as a
        /// fault, which the host configures to include exception details.
        /// </summary>
        [OperationContract]
        void STOPEMRRISFlag();

        [OperationContract]
        IHDRISCurrentPriceList syncAllPriceList();

        [OperationContract]
        IHDRISCurrentPriceList synSinglePriceList(string strItemCode);

        [OperationContract]
        IHDRISClinicVSChargeList syncAllClinicCharge();

        [OperationContract]
        IHDRISClinicVSChargeList syncSingleClinicCharge(char? chClinicClass, string strItemCode);
    }
}
