/*
 * Declares a WCF service contract in which every operation returns an int and sends data back
 * through ref parameters. The three schedule operations share one signature: a system-class enum
 * paired with a schedule object.
 */
using System;
using System.ServiceModel;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// HL7Service 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IHL7Service
    {
        [OperationContract]
        int SIUS12(IHDEnumSystemClass eSystemClass, IHDSchedule clsSchedule);

        [OperationContract]
        int SIUS13(IHDEnumSystemClass eSystemClass, IHDSchedule clsSchedule);

        [OperationContract]
        int SIUS15(IHDEnumSystemClass eSystemClass, IHDSchedule clsSchedule);

        /// <summary>
        /// WCF serializes a ref parameter in both the request and the reply. The caller's list is
        /// sent to the service, and the list in the reply replaces it.
        /// </summary>
        [OperationContract]
        int QueryExamOrder(IHDExamOrderQry clsExamOrderQry, ref IHDExamOrderList clsListExamOrder);

        [OperationContract]
        int QueryExamAppoint(IHDExamAppointQry clsExamAppointQry, ref IHDExamAppointList clsListExamAppoint);

        [OperationContract]
        int ORMO01SC(IHDEnumSystemClass eSystemClass, IHDExamStatusChangedInfo clsExamStatusChangedInfo);

        /// <summary>
        /// Unlike ORMO01SC, this operation identifies the order only by the placer order number
        /// string rather than by a data object.
        /// </summary>
        [OperationContract]
        int ORMO01CA(IHDEnumSystemClass eSystemClass, string strPlacerOrderNumber);
    }
}
