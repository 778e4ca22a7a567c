/*
 * Declares the WCF contract for outpatient clinic records, medical records, prescriptions,
 * treatments and orders, and for follow-up visit plans. Outpatient treatments and orders are keyed
 * by visit date plus visit number, not by patient ID. New IDs are handed out by ref from the Fetch
 * operations. SaveOutpTreatAndPresc carries deletes, inserts and updates for prescriptions and
 * treatments in one request, together with the order and the act index lists.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// DiagTreatAdminServer 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IDiagTreatAdminService
    {
        [OperationContract]
        int GetClinicRecords(IHDClinicRecQry clsClinicRecQry, ref IHDClinicRecList clsListClinicRec);

        [OperationContract]
        int GetOutpMRs(IHDOutpMRQry clsOutpMRQry, ref IHDOutpMRList clsListOutpMR);

        [OperationContract]
        int InsertOutpMRs(IHDOutpMRList clsListOutpMR);

        /// <summary>
        /// Takes a list of queries, IHDPrescsQryList, and returns a single prescription list.
        /// </summary>
        [OperationContract]
        int SearchOutpPrescs(IHDPrescsQryList clsListPresecQry, ref IHDOutpPrescList clsListOutpPresc);

        [OperationContract]
        int InsertOutpPrescs(IHDOutpPrescList clsListOutpPresc);

        /// <summary>
        /// The visit date and visit number pair identifies the outpatient visit here.
        /// </summary>
        [OperationContract]
        int GetOutpTreats(DateTime dtVisitDate, int nVisitNO, ref IHDOutpTreatList clsListOutpTreat);

        [OperationContract]
        int InsertOutpTreatList(IHDOutpTreatList clsListOutpTreat);

        [OperationContract]
        int GetOutpOrders(DateTime dtVisitDate, int nVisitNO, ref IHDOutpOrder clsOutpOrder);

        /// <summary>
        /// The order goes by ref, so the caller's object is replaced by the one in the reply.
        /// </summary>
        [OperationContract]
        int InsertOutpOrders(ref IHDOutpOrder clsOutpOrder);

        [OperationContract]
        int DeleteOutpTreat(IHDOutpTreatList clsListOutpTreat);

        [OperationContract]
        int UpdateOutpTreats(IHDOutpTreatList clsListOutpTreat);

        [OperationContract]
        int DeleteOutpPresc(IHDOutpPrescList clsListOutpPresc);

        [OperationContract]
        int UpdateOutpPresc(IHDOutpPrescList clsListOutpPresc);

        /// <summary>
        /// The serial number is a string, while FetchNewOutpPrescID hands out an int. Both come
        /// back by ref.
        /// </summary>
        [OperationContract]
        int FetchNewOutpOrderSeriesNo(ref string strSerialNo);

        [OperationContract]
        int FetchNewOutpPrescID(ref int nPrescID);

        /// <summary>
        /// Six separate lists split prescriptions and treatments into delete, insert and update
        /// sets. bOutpOrder goes along with the ref order, and clsListActIndex comes back by ref.
        /// </summary>
        [OperationContract]
        int SaveOutpTreatAndPresc(IHDOutpPrescList clsListOutpPresc_Delete, IHDOutpPrescList clsListOutpPresc_Insert, IHDOutpPrescList clsListOutpPresc_Update, IHDOutpTreatList clsListOutpTreat_Delete, IHDOutpTreatList clsListOutpTreat_Insert, IHDOutpTreatList clsListOutpTreat_Update, bool bOutpOrder, ref IHDOutpOrder clsOutpOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        [OperationContract]
        int GetFollowupVisitPlanList(IHDFollowupVisitPlanQry clsFollowupVisitPlanQry, ref IHDFollowupVisitPlanList clsListFollowupVisitPlan);

        /// <summary>
        /// The plan goes by ref, so its returned copy replaces the caller's.
        /// </summary>
        [OperationContract]
        int SaveFollowupVisitPlan(ref IHDFollowupVisitPlan clsFollowupVisitPlan);

        [OperationContract]
        int StopFollowupVisitPlan(string strPlanNo);

        /// <summary>
        /// The plan item number, visit number and visit time are nullable and may be sent as null.
        /// EndFollowupVisit takes only the plan and item.
        /// </summary>
        [OperationContract]
        int StartFollowupVisit(string strPlanNo, int? nPlanItemNo, int? nVisitNo, DateTime? dtVisitDateTime);

        [OperationContract]
        int EndFollowupVisit(string strPlanNo, int? nPlanItemNo);
    }
}
