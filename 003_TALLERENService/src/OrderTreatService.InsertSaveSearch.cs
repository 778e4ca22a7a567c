/*
 * Saves and reads inpatient orders, their charge lines, order-sheet image ids, inpatient
 * prescriptions and doctor reminders through NHibernate. Each write method gets a session, begins
 * a transaction, and builds rules objects over DAOs bound to that session, so all their writes
 * share one transaction. It then runs its deletes and inserts in a fixed order and commits. Any
 * exception is logged, rolled back and rethrown wrapped. Each query method runs without a
 * transaction and returns OK only when its rules report at least one row, otherwise 1.
 * InsertOrderAndCostList is the richest path: it renumbers incoming orders per patient visit above
 * the stored maximum, fills frequency and schedule defaults, prices each order through
 * GetOrderCosts and writes the order with numbered charge lines.
 */
using System;
using TALLEREN.IService;
using TALLEREN.DataModel;
using DataDeal.IHDOrdersTreat;
using ModelMapping;
using DataDeal;
using System.ServiceModel;
using NHibernate;
using TALLEREN.Service.ActIndex;
using IHDDoctorOrderPrice = DataDeal.IHDDoctorOrderPrice;
using CIHDDictAdmin = DataDeal.CIHDDictAdmin;
using IHDRemindInfo = DataDeal.IHDRemindInfo;

namespace TALLEREN.Service 
{
    public partial class OrderTreatService : IHDWSBase,IOrderTreatService  
    {
        /// <summary>
        /// 住院下达医嘱并提交清单：医生工作站
        /// </summary>
        /// <param name="clsListDocOrderPatInfo">输入：医嘱列表</param>
        /// <param name="strStorageCode">楼道药房。可选项，如果没有传入视为取消使用楼道药房</param>
        /// <param name="clsListOrderAndCost">输出：生成的医嘱及收费列表</param>
        /// <returns></returns>
        public int InsertOrderAndCostList(IHDDocOrderPatInfoList clsListDocOrderPatInfo, string strStorageCode
            , ref IHDOrderAndCostList clsListOrderAndCost)
        {
           
            // Every rules object below is built over DAOs on this one session, so their inserts
            // all belong to the transaction begun next and commit or roll back together.
            ISession session = NHibernateDatabaseFactory.GetISession();
            NHibernate.ITransaction transaction = session.BeginTransaction();
            try
            {
                // Paired with the StopSW call just before the successful return; a failing call
                // never reaches StopSW.
                StartSW();
                // Starts at 1 and becomes OK only after the commit; every failure path throws
                // instead of returning, so callers see OK or an exception.
                int intRes = 1;
                OrdersRules ordersRules = new OrdersRules(new OrdersDAO(session));
                ordersRules.SetValidate(new OrdersValidate());
                IHDDoctorOrderPrice.ordersCostsRules ordersCostsRules = new IHDDoctorOrderPrice.ordersCostsRules(new IHDDoctorOrderPrice.OrdersCostsDAO(session));
                ordersCostsRules.SetValidate(new IHDDoctorOrderPrice.OrdersCostsValidate());
                // The dosage-unit rules are used only once, to load the unit list before the loop;
                // that same list is then handed to every GetOrderCosts call.
                CIHDDictAdmin.DosageUnitsDictRules dosageUnitsDictRules = new CIHDDictAdmin.DosageUnitsDictRules(new CIHDDictAdmin.DosageUnitsDictDAO(session));
                dosageUnitsDictRules.SetValidate(new CIHDDictAdmin.DosageUnitsDictValidate());



                // The check runs inside the try, so a null list is logged and its empty
                // transaction rolled back like any other failure.
                if (clsListDocOrderPatInfo == null)
                {
                    throw new IHDWSException("clsListDocOrderPatInfo不能为空");
                }

                // These three hold the key of the previous input row. Their starting values can
                // never match a real row, because the patient id is checked as non-empty, so the
                // first row always takes the new patient/visit branch.
                string strPatientID = string.Empty;
                int nVisitID = -1;
                int nOrderNo = -1;
                // The order number being assigned to the current input group; it is reset from the
                // database each time the patient or visit changes.
                int nNewOrderNo = 0;
                // Next charge-line number. It carries across the sub-orders of one order group and
                // is reset when the group changes.
                int index = 1;//明细序号初始化为1

                //获取药剂量单位列表
                TALLEREN.DataModel.LANNEVELDosageUnitList clsListDosageUnit = new IHDDosageUnitList();
                // Loaded once per call rather than once per order.
                dosageUnitsDictRules.GetDosageUnit(ref clsListDosageUnit);

                foreach (IHDDocOrderPatInfo info in clsListDocOrderPatInfo)
                {
                    // Later lines cast these nullable keys with (int) and compare them, so a
                    // missing value must stop the whole batch here.
                    if (info.clsPatBasicInfo.strPatientID == null || info.clsPatBasicInfo.strPatientID == string.Empty)
                    {
                        throw new IHDWSException("info.clsPatBasicInfo.strPatientID 不能为空");
                    }

                    if (null == info.clsDocOrder.nVisitID)
                    {
                        throw new IHDWSException("info.clsDocOrder.nVisitID不能为空");
                    }
                    if (null == info.clsDocOrder.nOrderNo)
                    {
                        throw new IHDWSException("info.clsDocOrder.nOrderNo不能为空");
                    }
                    if (null == info.clsDocOrder.nOrderSubNo)
                    {
                        throw new IHDWSException("info.clsDocOrder.nOrderSubNo不能为空");
                    }
                    IHDOrderAndCost orderAndCost = new IHDOrderAndCost();
                    //新的医嘱，明细序号重新从1开始
                    if (!(strPatientID == info.clsPatBasicInfo.strPatientID && nVisitID == info.clsDocOrder.nVisitID && nOrderNo == info.clsDocOrder.nOrderNo))
                    {
                        index = 1;
                    }

                    // Renumbering relies on consecutive rows. Example: stored maximum 7 for P1/V1
                    // and input order numbers 3,3,4 become 8,8,9 with sub numbers kept. Input
                    // 3,4,3 becomes 8,9,10, because only the previous row is compared.
                    if (strPatientID == info.clsPatBasicInfo.strPatientID && nVisitID == info.clsDocOrder.nVisitID)
                    {
                        //同一个病人同一次就诊
                        if (nOrderNo == info.clsDocOrder.nOrderNo)
                        {
                            orderAndCost.clsOrder.nOrderNo = nNewOrderNo;
                            orderAndCost.clsOrder.nOrderSubNo = info.clsDocOrder.nOrderSubNo;
                        }
                        else
                        {
                            nOrderNo = (int)info.clsDocOrder.nOrderNo;
                            nNewOrderNo++;
                            orderAndCost.clsOrder.nOrderNo = nNewOrderNo;
                            orderAndCost.clsOrder.nOrderSubNo = info.clsDocOrder.nOrderSubNo;
                        }
                    }
                    else//不同的病人或就诊
                    {
                        //获得病人当次就诊内最大的医嘱号
                        int nMaxOrderNo = 0;
                        // Reads the highest order number already stored for this patient visit;
                        // the first group of this patient visit in the batch gets that value plus
                        // one.
                        ordersRules.GetPatMaxOrderNo(info.clsPatBasicInfo.strPatientID, (int)info.clsDocOrder.nVisitID, ref nMaxOrderNo);
                        nNewOrderNo = nMaxOrderNo + 1;
                        strPatientID = info.clsPatBasicInfo.strPatientID;
                        nVisitID = (int)info.clsDocOrder.nVisitID;
                        nOrderNo = (int)info.clsDocOrder.nOrderNo;
                        orderAndCost.clsOrder.nOrderNo = nNewOrderNo;
                        orderAndCost.clsOrder.nOrderSubNo = info.clsDocOrder.nOrderSubNo;
                        
                    }

                    // A default schedule is looked up only when frequency and administration are
                    // both non-empty; otherwise strPerformSchedule stays unset unless the one-time
                    // branch below fills it.
                    if (info.clsDocOrder.strFrequency != null && info.clsDocOrder.strFrequency != string.Empty && info.clsDocOrder.strAdministration != null && info.clsDocOrder.strAdministration != string.Empty)
                    {
                        string strPerformSchedule = string.Empty;
                        ordersRules.GetDefautSchedule(info.clsDocOrder.strFrequency, info.clsDocOrder.strAdministration, ref strPerformSchedule);
                        orderAndCost.clsOrder.strPerformSchedule = strPerformSchedule;
                    }
                    orderAndCost.clsOrder.eOrderClass = info.clsDocOrder.eOrderClass;
                    orderAndCost.clsOrder.eOrderStatus = IHDEnumOrderStatus.Entered;
                    orderAndCost.clsOrder.dDosage = info.clsDocOrder.dDosage;
                    // The order's entry time is taken from the input's processing time. The
                    // input's own dtEnterDateTime is used only to derive the schedule below.
                    orderAndCost.clsOrder.dtEnterDateTime = info.clsDocOrder.dtProcessingDateTime;
                    orderAndCost.clsOrder.nDrugBillingAttr = info.clsDocOrder.nDrugBillingAttr;
                    orderAndCost.clsOrder.nDuration = info.clsDocOrder.nDuration;
                    // One-time orders always leave with a full frequency: counter and interval
                    // default to 1 and the unit to the default unit string. Other repeat
                    // indicators copy the three values as given, nulls included.
                    if (info.clsDocOrder.eRepeatIndicator == IHDEnumOrderRepeatIndicator.Single)
                    {
                        if (info.clsDocOrder.nFreqCounter == null)
                            orderAndCost.clsOrder.nFreqCounter = 1;
                        else
                            orderAndCost.clsOrder.nFreqCounter = info.clsDocOrder.nFreqCounter;

                        if (info.clsDocOrder.nFreqInterval == null)
                            orderAndCost.clsOrder.nFreqinterval = 1;
                        else
                            orderAndCost.clsOrder.nFreqinterval = info.clsDocOrder.nFreqInterval;
                        if (string.IsNullOrEmpty(info.clsDocOrder.strFreqIntervalUnit))
                            orderAndCost.clsOrder.strFreqintervalUnit = "日";
                        else
                            orderAndCost.clsOrder.strFreqintervalUnit = info.clsDocOrder.strFreqIntervalUnit;
                    }
                    else
                    {
                        orderAndCost.clsOrder.nFreqCounter = info.clsDocOrder.nFreqCounter;
                        orderAndCost.clsOrder.nFreqinterval = info.clsDocOrder.nFreqInterval;
                        orderAndCost.clsOrder.strFreqintervalUnit = info.clsDocOrder.strFreqIntervalUnit;
                    }
                   
                    orderAndCost.clsOrder.eRepeatIndicator = info.clsDocOrder.eRepeatIndicator;
                    orderAndCost.clsOrder.nVisitID = info.clsDocOrder.nVisitID;
                    orderAndCost.clsOrder.strAdministration = info.clsDocOrder.strAdministration;
                    orderAndCost.clsOrder.strDoctor = info.clsDocOrder.strDoctor;
                    orderAndCost.clsOrder.strDosageUnits = info.clsDocOrder.strDosageUnits;
                    orderAndCost.clsOrder.strDurationUnits = info.clsDocOrder.strDurationUnits;
                    orderAndCost.clsOrder.strFreqDetail = info.clsDocOrder.strFreqDetail;
                    orderAndCost.clsOrder.strFrequency = info.clsDocOrder.strFrequency;
                    orderAndCost.clsOrder.strNurse = info.clsDocOrder.strNurse;
                    orderAndCost.clsOrder.strOrderCode = info.clsDocOrder.strOrderCode;
                    orderAndCost.clsOrder.strOrderingDept = info.clsDocOrder.strOrderingDept;
                    orderAndCost.clsOrder.strOrderText = info.clsDocOrder.strOrderText;
                    orderAndCost.clsOrder.strPatientID = info.clsPatBasicInfo.strPatientID;
                    orderAndCost.clsOrder.nOrderSubNo = info.clsDocOrder.nOrderSubNo;

                    // For a one-time order, start and stop are both the processing time. If an
                    // entry time is present, its HH:mm replaces any schedule looked up above; for
                    // example, an entry at 14:05 yields "14:05". Other orders get only a start
                    // time here.
                    if (info.clsDocOrder.eRepeatIndicator == IHDEnumOrderRepeatIndicator.Single)
                    {
                        orderAndCost.clsOrder.dtStartDateTime = info.clsDocOrder.dtProcessingDateTime;
                        orderAndCost.clsOrder.dtStopDateTime = info.clsDocOrder.dtProcessingDateTime;
                        if (info.clsDocOrder.dtEnterDateTime.HasValue)
                        {
                            orderAndCost.clsOrder.strPerformSchedule = info.clsDocOrder.dtEnterDateTime.Value.ToString("HH:mm");
                        }
                    }
                    else
                    {
                        orderAndCost.clsOrder.dtStartDateTime = info.clsDocOrder.dtStartDateTime;
                    }


                    // Starts at 3 and is passed by ref. Whatever value GetOrderCosts leaves is
                    // stored as the order's billing attribute on the next line.
                    IHDClinicItemPriceList clsListClinicItemPrice = new IHDClinicItemPriceList();
                    int nAccFlag = 3;
                    // Fills the price list for this single order, using the session, the optional
                    // storage code and the preloaded dosage units.
                    GetOrderCosts(session,orderAndCost.clsOrder, strStorageCode, ref clsListClinicItemPrice, ref nAccFlag, clsListDosageUnit);

                    orderAndCost.clsOrder.nBillingAttr = nAccFlag;
                    foreach (IHDClinicItemPrice item in clsListClinicItemPrice)
                    {
                        IHDOrderCost clsOrderCost = new IHDOrderCost();
                        // Post-increment: the charge gets the current number and index moves on,
                        // so numbering continues into the next sub-order of the same group.
                        clsOrderCost.nItemNo = index++;
                        clsOrderCost.strPatientID = info.clsPatBasicInfo.strPatientID;
                        clsOrderCost.nVisitID = info.clsDocOrder.nVisitID;
                        clsOrderCost.nOrderNo = orderAndCost.clsOrder.nOrderNo;
                        clsOrderCost.nOrderSubNo = orderAndCost.clsOrder.nOrderSubNo;
                        // Convert.ToChar(string) needs a string of exactly one character and
                        // throws otherwise. That character's code is then cast straight to the
                        // charge-class enum.
                        clsOrderCost.eChargeItemClass = (IHDEnumChargeItemClass)Convert.ToChar(item.strChargeItemClass);
                        clsOrderCost.strItemName = item.strPriceItemName;
                        clsOrderCost.strItemSpec = item.strChargeItemSpec;
                        clsOrderCost.strUnits = item.strUnits;

                        // 医嘱费用明细上限10000
                        clsOrderCost.dAmount = item.nAmounts;
                        // Any charge amount above 9999.9999 aborts the whole batch with a message
                        // naming the bed label and order text. Because this happens inside the
                        // transaction, orders and charges already inserted for earlier rows are
                        // rolled back too.
                        if (clsOrderCost.dAmount > 9999.9999)
                        {
                            throw new IHDWSException(info.clsBedInfo.strBedLabel + "床患者的医嘱" + orderAndCost.clsOrder.strOrderText + "剂量过大!");
                        }

                        clsOrderCost.strItemCode = item.strChargeItemCode;
                        // Charge rows are inserted before their order row; both go through the
                        // same session and commit together.
                        ordersCostsRules.InsertOrderCosts(clsOrderCost);
                        orderAndCost.clsListOrderCost.Add(clsOrderCost);
                    }
                    ordersRules.InsertOrder(orderAndCost.clsOrder);
                    // Results are appended to the caller's list; entries already in it are kept.
                    clsListOrderAndCost.Add(orderAndCost);
                }
                // Nothing is committed until every input row has been numbered, priced and
                // inserted.
                transaction.Commit();
                intRes = (int)IHDEnumReturn.OK;
                StopSW("IHDClinic.IHDWSExam.DeleteOrderList");
                return intRes;
            }
            catch (Exception e)
            {
                // Same failure pattern in every method here: log, roll back, then rethrow a new
                // exception whose message is the throwing method's signature, with the original
                // kept as the inner exception.
                AddErrorLog(e);
                transaction.Rollback();
                throw new System.Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                // Runs on success and on failure, releasing the session's connection.
                session.Disconnect();
            }
        }


        /// <summary>
        /// 提交医嘱单明细链表（仅插入数据）：医生工作站
        /// </summary>
        /// <param name="clsListOrderAndCost">输入参数：医嘱单明细链表</param>
        /// <returns>操作成功码 0：成功</returns>
        public int InsertOrderList(ref IHDOrderAndCostList clsListOrderAndCost)
        {
            // Inserts orders and charges exactly as the caller built them. Unlike
            // InsertOrderAndCostList, it does no numbering, defaulting or amount check.
            ISession session = NHibernateDatabaseFactory.GetISession();
            ITransaction transaction = session.BeginTransaction();
            try
            {
                StartSW();
                int intRes = 1;
                OrdersRules ordersRules = new OrdersRules(new OrdersDAO(session));
                ordersRules.SetValidate(new OrdersValidate());
                IHDDoctorOrderPrice.ordersCostsRules ordersCostsRules = new IHDDoctorOrderPrice.ordersCostsRules(new IHDDoctorOrderPrice.OrdersCostsDAO(session));
                ordersCostsRules.SetValidate(new IHDDoctorOrderPrice.OrdersCostsValidate());
                foreach (IHDOrderAndCost order in clsListOrderAndCost)
                {
                    // Each order is inserted before its own charge rows; a failure anywhere rolls
                    // back the whole list.
                    ordersRules.InsertOrder(order.clsOrder);
                    foreach (IHDOrderCost item in order.clsListOrderCost)
                    {
                        ordersCostsRules.InsertOrderCosts(item);
                    }
                }
                transaction.Commit();
                intRes = (int)IHDEnumReturn.OK;
                StopSW("IHDClinic.IHDWSExam.GetPatMaxDocOrderNo");
                return intRes;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                transaction.Rollback();
                throw new System.Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 保存医嘱执行单扫描文档图片对象id
        /// </summary>
        /// <param name="clsListOrderSheetImage">列表：医嘱执行单扫描文档图片对象id</param>
        /// <returns> 操作成功码 0：成功</returns>
        public int InsertOrderSheetImage(IHDOrderSheetImageList clsListOrderSheetImage)
        {
            // Inserts every image record in list order in one transaction, so one failing insert
            // leaves none of them saved.
            ISession session = NHibernateDatabaseFactory.GetISession();
            ITransaction transaction = session.BeginTransaction();
            try
            {
                StartSW();
                int intRes = 1;
                OrderSheetImageRules orderSheetImageRules = new OrderSheetImageRules(new OrderSheetImageDAO(session));
                orderSheetImageRules.SetValidate(new OrderSheetImageValidate());
                foreach (IHDOrderSheetImage item in clsListOrderSheetImage)
                {
                    orderSheetImageRules.InsertOrderSheetImage(item);
                }
                
                transaction.Commit();
                intRes = (int)IHDEnumReturn.OK;
                StopSW("IHDClinic.IHDWSExam.InsertHuanyaoRec");
                return intRes;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                transaction.Rollback();
                throw new System.Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 护士保存执行的医嘱 护士工作站
        /// </summary>
        /// <param name="strWardCode">病区表id，后续需要调整病区参数。</param>
        /// <param name="clsListOrderInsert">需要新增的医嘱列表（含增减医嘱后产生的新医嘱）</param>
        /// <param name="clsListOrder">更新后医嘱列表</param>
        /// <param name="clsListOrderCosts">更新后医嘱对应的收费列表</param>
        /// <param name="clsListOrderAndCost">新增医嘱及对应收费列表</param>
        /// <returns>操作成功码 0：成功</returns>
        public int NurseSaveExecutedOrders(string strWardCode
            , IHDOrderList clsListOrderInsert
            , IHDOrderList clsListOrder
            , IHDOrderCostsList clsListOrderCosts
            , ref IHDOrderAndCostList clsListOrderAndCost)
        {
            // The transaction sits in a using block, so it is disposed after the explicit commit
            // or rollback; the session is still only cleared and disconnected, not closed.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int intRes = 1;
                    // Only the charge rules are built here; the nurse-order save and order update
                    // steps take the session and use it directly.
                    IHDDoctorOrderPrice.ordersCostsRules ordersCostsRules = new IHDDoctorOrderPrice.ordersCostsRules(new IHDDoctorOrderPrice.OrdersCostsDAO(session));
                    ordersCostsRules.SetValidate(new IHDDoctorOrderPrice.OrdersCostsValidate());

                    //护士保存执行的医嘱
                    this.SaveNurseOrders(session, strWardCode, clsListOrderInsert, ref clsListOrderAndCost);

                    //更新医嘱数据最终参数，此处先调用，保证和前面调用的医嘱单号、明细号相同
                    this.UpdateOrderListRun(session, clsListOrder);

                    //保存医嘱收费列表
                    foreach (IHDOrderCosts item in clsListOrderCosts)
                    {
                        // Each charge group needs a patient id or a sub-order number. When a
                        // sub-order number is given, patient, visit and order number become
                        // mandatory too. A group that gives only a patient id passes these checks
                        // with null visit and order number.
                        if (string.IsNullOrEmpty(item.clsOrderCostQry.strPatientID) && !item.clsOrderCostQry.nOrderSubNo.HasValue)
                        {
                            throw new IHDWSException("clsOrderCosts.clsOrderCostQry中strPatientID,nOrderSubNo不能同时为空");
                        }
                        if (item.clsOrderCostQry.nOrderSubNo.HasValue)
                        {
                            if (string.IsNullOrEmpty(item.clsOrderCostQry.strPatientID))
                            {
                                throw new IHDWSException("clsOrderCosts.clsOrderCostQry.strPatientID不能为空");
                            }
                            if (!item.clsOrderCostQry.nVisitID.HasValue)
                            {
                                throw new IHDWSException("clsOrderCosts.clsOrderCostQry.nVisitID不能为空");
                            }
                            if (!item.clsOrderCostQry.nOrderNo.HasValue)
                            {
                                throw new IHDWSException("clsOrderCosts.clsOrderCostQry.nOrderNo不能为空");
                            }
                        }
                        
                        // Builds a key-only charge object, copying nulls as they are, and hands it
                        // to DeleteOrderCost. The group's replacement charges are inserted only
                        // after that delete, so the delete cannot remove them.
                        IHDOrderCost clsOrderCost = new IHDOrderCost();
                        clsOrderCost.nOrderSubNo = item.clsOrderCostQry.nOrderSubNo;
                        clsOrderCost.strPatientID = item.clsOrderCostQry.strPatientID;
                        clsOrderCost.nVisitID = item.clsOrderCostQry.nVisitID;
                        clsOrderCost.nOrderNo = item.clsOrderCostQry.nOrderNo;
                        clsOrderCost.nItemNo = item.clsOrderCostQry.nItemNo;
                        ordersCostsRules.DeleteOrderCost(clsOrderCost);
                        foreach (IHDOrderCost costItem in item.clsListOrderCost)
                        {
                            ordersCostsRules.InsertOrderCosts(costItem);
                        }
                    }
                    intRes = (int)IHDEnumReturn.OK;

                    // The commit comes after the new orders, the order updates and all charge
                    // replacements, so the nurse save is all or nothing.
                    transaction.Commit();
                    StopSW("IHDClinic.IHDWSExam.DeleteOrderList");
                    return intRes;
                }
                catch (Exception e)
                {
                    AddErrorLog(e);
                    transaction.Rollback();
                    throw new System.Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    //解决执行医嘱后再次执行不更新问题
                    session.Clear();
                    // The Clear just above runs on both success and failure, so entities loaded or
                    // saved here are not kept in the session for a later call.
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 保存医生医嘱记录：医生工作站
        /// </summary>
        /// <param name="clsListDeleteDocOrder">输入，需要删除的医嘱记录</param>
        /// <param name="clsListUpdateDocOrder">输入，需要修改的医嘱记录</param>
        /// <param name="clsListInsertDocOrder">输入，需要新增的医嘱记录</param>
        /// <param name="clsListActIndexTemp">输入，需要增加的病程链表</param>
        /// <param name="clsListActIndex">输出，病程链表</param>
        /// <returns>操作成功码 0：成功</returns>
        public int SaveDoctorOrderList(IHDDocOrderList clsListDeleteDocOrder
            , IHDDocOrderList clsListUpdateDocOrder
            , IHDDocOrderList clsListInsertDocOrder
            , IHDActIndexTempList clsListActIndexTemp
            , ref IHDActIndexInfoList clsListActIndex)
        {
            // Applies doctor-order changes in a fixed order: deletes, then updates as
            // delete-and-reinsert, then inserts. After that it removes matching reminders and
            // writes the progress-note index.
            ISession session = NHibernateDatabaseFactory.GetISession();
            ITransaction transaction = session.BeginTransaction();
            try
            {
                StartSW();
                int intRes = 1;

                DoctorOrderRules doctorOrderRules = new DoctorOrderRules(new DoctorOrderDAO(session));
                doctorOrderRules.SetValidate(new DoctorOrderValidate());
                IHDRemindInfo.RemindRules remindRules = new IHDRemindInfo.RemindRules(new IHDRemindInfo.RemindDAO(session));
                remindRules.SetValidate(new IHDRemindInfo.RemindValidate());

                //删除医嘱列表
                if (clsListDeleteDocOrder.Count > 0)
                {
                    // All three order lists must be non-null, because Count is read on each; an
                    // empty list just skips its step.
                    doctorOrderRules.DeleteDoctorOrder1(clsListDeleteDocOrder);
                }

                //修改医嘱列表
                //修改医嘱，执行里面的逻辑变成了删除并重新插入
                if (clsListUpdateDocOrder.Count > 0)
                {
                    doctorOrderRules.DeleteDoctorOrder1(clsListUpdateDocOrder);
                    doctorOrderRules.InsertDoctorOrder1(clsListUpdateDocOrder);
                }

                //新增医嘱列表
                if (clsListInsertDocOrder.Count > 0)
                {
                    doctorOrderRules.InsertDoctorOrder1(clsListInsertDocOrder);
                }

                //删除提醒
                IHDRemindList clsListRemind = new IHDRemindList();
                // Reminder keys come from the progress-note entries: strObjectId becomes the
                // patient id and strQryIndex1 the reminder index. Entries missing any of object
                // id, visit or index are skipped for reminder deletion but are still passed to
                // WriteActIndex below.
                foreach (IHDActIndexTemp actIndexTemp in clsListActIndexTemp)
                {
                    if (string.IsNullOrEmpty(actIndexTemp.strObjectId) || actIndexTemp.nVisitID == null
                        || string.IsNullOrEmpty(actIndexTemp.strQryIndex1))
                    {
                        continue;
                    }

                    IHDRemind remind = new IHDRemind();
                    remind.strPatientID = actIndexTemp.strObjectId;
                    remind.nVisitID = actIndexTemp.nVisitID;
                    remind.strRemindIndex = actIndexTemp.strQryIndex1;
                    clsListRemind.Add(remind);
                }
                if (clsListRemind.Count > 0)
                {
                    // The delete call is skipped when no entry produced a complete key.
                    remindRules.DeleteRemindList(clsListRemind);
                }

                //写病程链表
                ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                intRes = (int)IHDEnumReturn.OK;
                StopSW("IHDClinic.IHDWSExam.SaveDoctorOrderList");

                // The commit follows StopSW here, so the timing stop is also recorded for a commit
                // that then fails.
                transaction.Commit();
                return intRes;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                transaction.Rollback();
                throw new System.Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 保存医嘱摸板或者出院带药
        /// </summary>
        /// <param name="clsListInpPresc_Insert">需要新增数据列表，明细号:clsOrderPlateDrugAssoc，clsInpPresc.nItemNo不能为空。</param>
        /// <param name="clsListInpPresc_Update">需要修改数据列表</param>        
        /// <param name="clsListInpPresc_Delete">需要删除的数据列表,,明细号:clsOrderPlateDrugAssoc，clsInpPresc.nItemNo不能为空。</param>
        /// <returns></returns>
        public int SaveInpPresc(IHDInpPrescList clsListInpPresc_Delete, IHDInpPrescList clsListInpPresc_Insert, IHDInpPrescList clsListInpPresc_Update)
        {
            // Steps run in the order delete, insert, update, all in one transaction.
            ISession session = NHibernateDatabaseFactory.GetISession();
            ITransaction transaction = session.BeginTransaction();
            try
            {
                StartSW();
                int intRes = 1;
                InpPrescRules inpPrescRules = new InpPrescRules(new InpPrescDAO(session));
                inpPrescRules.SetValidate(new InpPrescValidate());
                // Each delete needs patient id, visit and item number. The first row missing one
                // throws and rolls back every delete already issued in this call.
                foreach (IHDInpPresc item in clsListInpPresc_Delete)
                {
                    if (string.IsNullOrEmpty(item.strPatientId)) throw new IHDWSException("clsInpPresc_Delete.strPatientId不能为空");
                    if (!item.nVisitId.HasValue) throw new IHDWSException("clsInpPresc_Delete.nVisitId不能为空");
                    if (!item.nItemNo.HasValue) throw new IHDWSException("clsInpPresc_Delete.nItemNo不能为空");
                    inpPrescRules.DeleteInpPresc(item.strPatientId, item.nVisitId.Value, item.nItemNo.Value);
                }
                foreach (IHDInpPresc item in clsListInpPresc_Insert)
                {
                    // Inserted and updated rows get no checks in this method; their rules object
                    // does any validation.
                    inpPrescRules.Save(item);
                }
                foreach (IHDInpPresc item in clsListInpPresc_Update)
                {
                    inpPrescRules.Update(item);
                }
                intRes = (int)IHDEnumReturn.OK;
                transaction.Commit();
                StopSW("IHDClinic.IHDWSExam.InsertHuanyaoRec");
                return intRes;
            }
            catch (Exception e)
            {

                AddErrorLog(e);
                transaction.Rollback();
                throw new System.Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 按查询条件重新保存医嘱执行单扫描文档图片对象id
        /// </summary>
        /// <param name="clsOrderSheetImageQry">输入：医嘱执行单扫描文档图片查询条件</param>
        /// <param name="clsListOrderSheetImage">列表：医嘱执行单扫描文档图片对象id</param>
        /// <returns></returns>
        public int SaveOrdersSheetImage(IHDOrderSheetImageQry clsOrderSheetImageQry
            , IHDOrderSheetImageList clsListOrderSheetImage)
        {
            // Replaces the image records matching the query with the given list in one
            // transaction.
            ISession session = NHibernateDatabaseFactory.GetISession();
            ITransaction transaction = session.BeginTransaction();
            try
            {
                StartSW();
                int intRes = 1;
                OrderSheetImageRules orderSheetImageRules = new OrderSheetImageRules(new OrderSheetImageDAO(session));
                orderSheetImageRules.SetValidate(new OrderSheetImageValidate());

                orderSheetImageRules.DeleteOrdersSheetImage(clsOrderSheetImageQry);
                // NHibernate runs queued inserts before queued deletes when it flushes. Flushing
                // here sends the delete to the database first, so the new rows are not deleted or
                // blocked by the old ones. This happens inside the open transaction, which the
                // catch can still roll back.
                session.Flush();//删除数据并马上提交
                foreach (IHDOrderSheetImage item in clsListOrderSheetImage)
                {
                    orderSheetImageRules.InsertOrderSheetImage(item);
                }
                StopSW("IHDClinic.IHDWSExam.InsertHuanyaoRec");
                transaction.Commit();
                intRes = (int)IHDEnumReturn.OK;
                return intRes;
            }
            catch (Exception e)
            {

                AddErrorLog(e);
                transaction.Rollback();
                throw new System.Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 保存医生备注
        /// </summary>
        /// <param name="strPatientID">输入：病人Id</param>
        /// <param name="nVisitID">输入：就诊号</param>
        /// <param name="clsReminderRecList">输入：医生备注列表</param>
        /// <returns>操作成功码 0：成功</returns>
        public int SaveReminderRec(string strPatientID, int? nVisitID
            , IHDReminderRecList clsReminderRecList)
        {
            // Clears a visit's reminder records and saves the given list in their place.
            ISession session = NHibernateDatabaseFactory.GetISession();
            ITransaction transaction = session.BeginTransaction();
            try
            {
                StartSW();
                int intRes = 1;
                PatReminderRecRules ReminderRecRules = new PatReminderRecRules(new PatReminderRecDAO(session));
                ReminderRecRules.SetValidate(new PatReminderRecValidate());
                //因IE处理如果删除数据为空不能传空数组。所以住院病人医生工作站没有清空医生备注，只有删除了数据。
                ReminderRecRules.DeleteReminderRec(strPatientID, nVisitID);

                foreach (IHDReminderRec clsReminderRec in clsReminderRecList)
                {
                    // Every record's own patient and visit is cleared before any record is saved.
                    // Doing all deletes first keeps a later delete from removing a record saved
                    // earlier in the same call.
                    ReminderRecRules.DeleteReminderRec(clsReminderRec.strPatientID, clsReminderRec.nVisitID);
                }
                foreach (IHDReminderRec clsReminderRec in clsReminderRecList)
                {
                    ReminderRecRules.Save(clsReminderRec);
                }


                intRes = (int)IHDEnumReturn.OK;
                transaction.Commit();
                StopSW("IHDClinic.IHDWSExam.InsertHuanyaoRec");
                return intRes;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                transaction.Rollback();
                throw new System.Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 根据查询条件查询医嘱链表：医生工作站
        /// </summary>
        /// <param name="clsDocOrderQry">输入：查询条件</param>
        /// <param name="clsListDocOrder">输出：医嘱链表</param>
        /// <returns>操作成功码 0：成功</returns>
        public int SearchDoctorOrderList(IHDDocOrderQry clsDocOrderQry
            , ref IHDDocOrderList clsListDocOrder)
        {
            // Read-only, so no transaction is opened; the catch only logs and rethrows.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int intRes = 1;

                OrdersRules ordersRules = new OrdersRules(new OrdersDAO(session));
                ordersRules.SetValidate(new OrdersValidate());

                // An empty result returns 1 rather than throwing; callers must check the return
                // code and not only the list.
                int queryCnt = ordersRules.SearchDoctorOrderList(clsDocOrderQry, ref clsListDocOrder);
                if (queryCnt > 0)
                {
                    intRes = (int)IHDEnumReturn.OK;
                }

                StopSW("IHDClinic.IHDWSExam.SearchDoctorOrderList");
                return intRes;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new System.Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 根据条件查询医嘱单：医生、护理
        /// </summary>
        /// <param name="clsExecuteOrderQry">输入参数：查询条件</param>
        /// <param name="clsListExecuteOrder">输出：医嘱单明细链表</param>
        /// <returns>操作成功码 0：成功</returns>
        public int SearchExecuteOrderList(IHDExecuteOrderQry clsExecuteOrderQry
            , ref IHDExecuteOrderList clsListExecuteOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int intRes = 1;

                OrdersRules ordersRules = new OrdersRules(new OrdersDAO(session));
                ordersRules.SetValidate(new OrdersValidate());
                // Evicts any entities the session already holds, so the query builds its results
                // from the database rather than from cached objects.
                session.Clear();
                int queryCnt = ordersRules.SearchExecuteOrderList(clsExecuteOrderQry, ref clsListExecuteOrder);

                if (queryCnt > 0)
                {
                    intRes = (int)IHDEnumReturn.OK;
                }

                StopSW("IHDClinic.IHDWSExam.SearchExecuteOrderList");
                return intRes;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new System.Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 查询待下达医嘱：住院医生
        /// </summary>
        /// <param name="clsDocOrderQry">输入：查询条件</param>
        /// <param name="clsListDocOrderPatInfo">输出：查询得到的医嘱列表</param>
        /// <returns>操作成功码 0：成功</returns>
        public int SearchInHospitalDoctorOrderList(IHDInHospitalDocOrderQry clsDocOrderQry
            , ref IHDDocOrderPatInfoList clsListDocOrderPatInfo)
        {
            // Same read pattern: OK only when at least one row is found, otherwise 1.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int intRes = 1;

                DocOrderPatInfoRules docOrderPatInfoRules = new DocOrderPatInfoRules(new DocOrderPatInfoDAO(session));
                docOrderPatInfoRules.SetValidate(new DocOrderPatInfoValidate());

                int queryCnt = docOrderPatInfoRules.SearchInHospitalDoctorOrderList(clsDocOrderQry, ref clsListDocOrderPatInfo);
                if (queryCnt > 0)
                {
                    intRes = (int)IHDEnumReturn.OK;
                }

                StopSW("IHDClinic.IHDWSExam.SearchInHospitalDoctorOrderList");
                return intRes;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new System.Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 查询住院病人医嘱列表
        /// </summary>
        /// <param name="clsInHospitalOrderQry">输入：查询条件</param>
        /// <param name="clsListInHospitalOrder">输出：医嘱列表</param>
        /// <returns>操作成功码 0：成功</returns>
        public int SearchInHospitalOrderList(IHDInHospitalOrderQry clsInHospitalOrderQry
            , ref IHDInHospitalOrderList clsListInHospitalOrder)
        {
            // Same read pattern over the inpatient order rules; an empty result returns 1.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int intRes = 1;

                InHospitalOrderRules inHospitalOrderRules = new InHospitalOrderRules(new InHospitalOrderDAO(session));
                inHospitalOrderRules.SetValidate(new InHospitalOrderValidate());

                int queryCnt = inHospitalOrderRules.SearchInHospitalOrderList(clsInHospitalOrderQry, ref clsListInHospitalOrder);
                if (queryCnt > 0)
                {
                    intRes = (int)IHDEnumReturn.OK;
                }

                StopSW("IHDClinic.IHDWSExam.SearchInHospitalOrderList");
                return intRes;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new System.Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

    }
}
