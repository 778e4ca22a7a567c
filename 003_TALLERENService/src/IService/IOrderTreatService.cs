/*
 * Declares the WCF contract for medical orders: doctor orders and their transcription into orders,
 * order costs, department and per-user group order templates, Huanyao records, inpatient
 * prescriptions, reminders, order sheet images, labels and an insurance lookup. Each operation
 * returns an int and hands results back through ref parameters, which WCF serializes in both the
 * request and the reply. Many writes send an IHDActIndexTempList and receive an
 * IHDActIndexInfoList by ref. Group templates are identified by a string group order ID, and
 * per-user ones are keyed by the database user name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel;
using TALLEREN.DataModel;
using TALLEREN.IHDASAccess;

namespace TALLEREN.IService
{
    /// <summary>
    /// OrderTreatService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IOrderTreatService
    {
        /// <summary>
        /// Adds the given group order IDs for one database user. DeleteUserGroupOrderList takes the
        /// same pair of arguments.
        /// </summary>
        [OperationContract]
        int AddUserGroupOrderList(string strDBUser, List<string> lstGroupOrderID);

        /// <summary>
        /// bIsNewOrder is a plain flag. The doctor order list and the order list are sent together
        /// in one call.
        /// </summary>
        [OperationContract]
        int CancelTranscribeDocOrders(IHDDocOrderList clsListDocOrder , IHDOrderList clsListOrder , bool bIsNewOrder , IHDActIndexTempList clsListActIndexTemp , ref IHDActIndexInfoList clsListActIndex);

        [OperationContract]
        int DeleteDoctorOrderList(IHDDocOrderList clsListDocOrder);

        [OperationContract]
        int DeleteGroupOrder(string strGroupOrderID);

        [OperationContract]
        int DeleteHuanyaoRec(IHDHuanyaoRecQry clsHuanyaoRecQry);

        [OperationContract]
        int DeleteOrderList(IHDOrderList clsListOrder);

        [OperationContract]
        int DeleteOrdersSheetImage(IHDOrderSheetImageQry clsOrderSheetImageQry);

        [OperationContract]
        int DeleteUserGroupOrderList(string strDBUser, List<string> lstGroupOrderID);

        [OperationContract]
        int DoctorSaveExecutedOrders(IHDOrderList clsListOrder , IHDPatConditionNursingClassList clsListPatConditionNursingClass , IHDActIndexTempList clsListActIndexTemp , ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// Besides the ref bool, the reply also carries an IHDExistOrderQry in exceptOrder.
        /// </summary>
        [OperationContract]
        int ExistDocOrder(IHDExistOrderQryList clsListExistDocOrderQry, ref bool bExists, ref IHDExistOrderQry exceptOrder);

        /// <summary>
        /// Takes the same query list type as ExistDocOrder but returns only the bool.
        /// </summary>
        [OperationContract]
        int ExistOrder(IHDExistOrderQryList clsListExistOrderQry, ref bool bExists);

        /// <summary>
        /// nCount is the number of long serial numbers asked for; they come back in the ref list.
        /// </summary>
        [OperationContract]
        int FetchDocOrdersSerialNos(int nCount, ref List<long> lstDocOrderSerialNo);

        [OperationContract]
        int FetchNewGroupOrderID(ref string strGroupOrderID);

        [OperationContract]
        int FetchOrdersSerialNos(int nCount, ref List<long> lstOrderSerialNo);

        [OperationContract]
        int GetDefautSchedule(string strFreqDesc, ref string strDefautSchedule);

        /// <summary>
        /// The trailing 1 gives this variant, which adds an administration argument, its own
        /// operation name. A WCF contract cannot expose two operations with the same name unless
        /// OperationContract.Name separates them.
        /// </summary>
        [OperationContract]
        int GetDefautSchedule1(string strFreqDesc, string strAdministration, ref string strDefautSchedule);

        [OperationContract]
        int GetGroupOrderID(string strDeptCode, string strTitle, ref string strGroupOrderID);

        [OperationContract]
        int GetGroupOrderItemList(string strGroupOrderID, ref IHDGroupOrderItemList clsListGroupOrderItem);

        [OperationContract]
        int GetGroupOrderList(string strDeptCode, ref IHDGroupOrderList clsListGroupOrder);

        /// <summary>
        /// nVisitId and nRepeatIndicator are nullable, so a request can send null for either one.
        /// </summary>
        [OperationContract]
        int GetHuanyaoCount(string strPatientId, int? nVisitId, int? nRepeatIndicator, string strOrderCode, ref int nOrderCount);

        [OperationContract]
        int GetHuanyaoRec(IHDHuanyaoRecQry clsHuanyaoRecQry, ref IHDHuanyaoRecList list);

        [OperationContract]
        int GetHuanyaoRecCount(IHDHuanyaoRecQry clsHuanyaoRecQry, ref int nCount);

        [OperationContract]
        int GetInpPresc(string strPatientId, int nVisitId, ref IHDInpPrescList clsListInpPresc);

        [OperationContract]
        int GetMedicalWordRecList(IHDMedicalWordRecQry clsMedicalWordRecQry, ref IHDMedicalWordRecList lstMedicalWordRec);

        [OperationContract]
        int GetPatMaxDocOrderNo(string strPatID, int nVisitID, ref int nOrderNo);

        /// <summary>
        /// Counterpart of GetPatMaxDocOrderNo for orders rather than doctor orders, with the same
        /// key and the same ref int.
        /// </summary>
        [OperationContract]
        int GetPatMaxOrderNo(string strPatID, int nVisitID, ref int nOrderNo);

        /// <summary>
        /// The status and repeat-indicator filters travel as lists, so one call can cover several
        /// values of each.
        /// </summary>
        [OperationContract]
        int GetPatOrderCount(string strPatID, int nVisitID, IHDOrderStatusList clsListStatus, IHDOrderRepeatIndicatorList clsListRepeatIndicator, ref int nCount);

        [OperationContract]
        int GetScheduleDefaut(string strFreqDesc, ref string strDefautSchedule);

        [OperationContract]
        int GetUserGroupOrderList(string strDBUser, ref IHDGroupOrderList lstGroupOrder);

        /// <summary>
        /// The doctor order list itself is ref, so whatever the service sets on it returns to the
        /// caller.
        /// </summary>
        [OperationContract]
        int InsertDoctorOrderList(ref IHDDocOrderList clsListDocOrder);

        [OperationContract]
        int InsertGroupOrder(IHDGroupOrder clsGroupOrder, IHDGroupOrderItemList clsListGroupOrderItem);

        [OperationContract]
        int InsertHuanyaoRec(IHDHuanyaoRecList clsListHuanyaoRec);

        /// <summary>
        /// strStorageCode is sent with the patient order list, and orders and costs come back
        /// combined in one ref list.
        /// </summary>
        [OperationContract]
        int InsertOrderAndCostList(IHDDocOrderPatInfoList clsListDocOrderPatInfo, string strStorageCode , ref IHDOrderAndCostList clsListOrderAndCost);

        /// <summary>
        /// Input and output share one ref IHDOrderAndCostList, the same type that
        /// InsertOrderAndCostList returns.
        /// </summary>
        [OperationContract]
        int InsertOrderList(ref IHDOrderAndCostList clsListOrderAndCost);

        [OperationContract]
        int InsertOrderSheetImage(IHDOrderSheetImageList clsListOrderSheetImage);

        /// <summary>
        /// Sends the ward code with new orders, existing orders and order costs as separate lists,
        /// and returns an order-and-cost list by ref.
        /// </summary>
        [OperationContract]
        int NurseSaveExecutedOrders(string strWardCode , IHDOrderList clsListOrderInsert , IHDOrderList clsListOrder , IHDOrderCostsList clsListOrderCosts , ref IHDOrderAndCostList clsListOrderAndCost);

        /// <summary>
        /// Deletes, updates and inserts arrive as three lists of one type, with a single act index
        /// exchange covering all of them.
        /// </summary>
        [OperationContract]
        int SaveDoctorOrderList(IHDDocOrderList clsListDeleteDocOrder , IHDDocOrderList clsListUpdateDocOrder , IHDDocOrderList clsListInsertDocOrder , IHDActIndexTempList clsListActIndexTemp , ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// Uses the same three-list pattern for inpatient prescriptions, but without act index
        /// lists.
        /// </summary>
        [OperationContract]
        int SaveInpPresc(IHDInpPrescList clsListInpPresc_Delete, IHDInpPrescList clsListInpPresc_Insert, IHDInpPrescList clsListInpPresc_Update);

        [OperationContract]
        int SaveOrdersSheetImage(IHDOrderSheetImageQry clsOrderSheetImageQry , IHDOrderSheetImageList clsListOrderSheetImage);

        /// <summary>
        /// nVisitID is nullable, so a null visit can be sent. SearchReminderRec reads with the same
        /// pair of keys.
        /// </summary>
        [OperationContract]
        int SaveReminderRec(string strPatientID, int? nVisitID , IHDReminderRecList clsReminderRecList);

        [OperationContract]
        int SearchDoctorOrderList(IHDDocOrderQry clsDocOrderQry , ref IHDDocOrderList clsListDocOrder);

        [OperationContract]
        int SearchExecuteOrderList(IHDExecuteOrderQry clsExecuteOrderQry , ref IHDExecuteOrderList clsListExecuteOrder);

        [OperationContract]
        int SearchInHospitalDoctorOrderList(IHDInHospitalDocOrderQry clsDocOrderQry , ref IHDDocOrderPatInfoList clsListDocOrderPatInfo);

        [OperationContract]
        int SearchInHospitalOrderList(IHDInHospitalOrderQry clsInHospitalOrderQry , ref IHDInHospitalOrderList clsListInHospitalOrder);

        [OperationContract]
        int SearchOrderLabelList(IHDOrderLabelQry clsOrderLabelQry, ref IHDOrderLabelInfoList listOrderLabelInfo);

        [OperationContract]
        int SearchOrderList(IHDOrderQry clsOrderQry, ref IHDOrderList clsListOrder);

        [OperationContract]
        int SearchOrderSheetImage(IHDOrderSheetImageQry clsOrderSheetImageQry, ref IHDOrderSheetImageList clsListOrderSheetImage);

        [OperationContract]
        int SearchOrderSheetImageData(IHDOrderSheetImageDataQry clsOrderSheetImageDataQry, ref IHDOrderSheetImageDataList clsListOrderSheetImageData);

        [OperationContract]
        int SearchReminderRec(string strPatientID, int? nVisitID, ref IHDReminderRecList clsReminderRecList);

        /// <summary>
        /// Both patient order lists are ref: the new orders and the new stopped orders each go in
        /// and come back in the reply.
        /// </summary>
        [OperationContract]
        int TranscribeDocOrders(ref IHDDocOrderPatInfoList clsListDocNewOrderPatInfo, ref IHDDocOrderPatInfoList clsListDocNewStoppedOrderPatInfo, string strWardCode, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// Both the doctor order and the medical word record are ref, so the caller receives each
        /// one as the service leaves it.
        /// </summary>
        [OperationContract]
        int UpdateDoctorOrderAddMedicalWord(ref IHDDocOrder clsDocOrder, ref IHDMedicalWordRec clsMedicalWordRec);

        [OperationContract]
        int UpdateDoctorOrderList(IHDDocOrderList clsListDocOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// Changes the title and the items together. UpdateGroupOrderItem and UpdateGroupOrderTitle
        /// below each change only one of them.
        /// </summary>
        [OperationContract]
        int UpdateGroupOrder(string strGroupOrderID, string strGroupOrderTitle, IHDGroupOrderItemList clsListGroupOrderItem);

        [OperationContract]
        int UpdateGroupOrderItem(string strGroupOrderID, IHDGroupOrderItemList clsListGroupOrderItem);

        [OperationContract]
        int UpdateGroupOrderTitle(string strGroupOrderID, string strGroupOrderTitle);

        [OperationContract]
        int UpdateOrderList(IHDOrderList clsListOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        [OperationContract]
        int UpdateOrderPerform(IHDOrderList clsListOrder);

        /// <summary>
        /// Takes label info records, the same type that SearchOrderLabelList and
        /// SearchPatrolCardList return.
        /// </summary>
        [OperationContract]
        int UpdateOrderPrintFlag3(IHDOrderLabelInfoList clsListOrderLabelInfo);

        [OperationContract]
        int GetOrderByActIndex(IHDActIndexInfoList clsListActIndexInfo, ref IHDOrderList clsListOrder);

        /// <summary>
        /// Uses the same query and result types as SearchOrderLabelList.
        /// </summary>
        [OperationContract]
        int SearchPatrolCardList(IHDOrderLabelQry clsOrderLabelQry, ref IHDOrderLabelInfoList listOrderLabelInfo);

        /// <summary>
        /// Personal IDs are looked up by title plus database user, whereas GetGroupOrderID uses
        /// department code plus title.
        /// </summary>
        [OperationContract]
        int GetPersonalGroupOrderID(string strTitle, string strDbUser, ref string strGroupOrderID);

        [OperationContract]
        int InsertUserOrder(IHDUserOrder clsUserOrder, IHDGroupOrderItemList clsListGroupOrderItem);

        [OperationContract]
        int UpdateUserOrder(string strGroupOrderID, string strTitle, IHDGroupOrderItemList clsListGroupOrderItem);

        [OperationContract]
        int DeleteUserOrder(string strGroupOrderID);

        [OperationContract]
        int GetUserOrderList(string strDBUser, ref IHDUserOrderList clsListUserOrder);

        /// <summary>
        /// Follows the contract's usual pattern: an input query plus a ref result.
        /// </summary>
        [OperationContract]
        int SearchInsuranceInfo(IHDInsuranceQuery ihdparamIn, ref IHDInsuranceResult ihdparamOut);

        [OperationContract]
        int GetAllPatientMeal(string strWardCode, ref IHDNurseMealList clsListNurseMealList);
    }
}
