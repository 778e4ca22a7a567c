/*
 * Runs order-related search and update requests against the database, one NHibernate session per
 * call that is disconnected in the finally block. Each method builds a rules object over a DAO
 * bound to that session, attaches a validator, calls the rules object, and turns the outcome into
 * an int code. Searches run without a transaction. The three update methods wrap all of their work
 * in one transaction that is committed at the end and rolled back on any exception. Transcription
 * first stores temporary doctor-order rows, creates orders with their costs, and writes the
 * created order numbers back into the doctor orders and the caller's act-index entries. It then
 * stops existing orders and clears the reminders that the act-index entries point to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDeal;
using TALLEREN.DataModel;
using NHibernate;
using TALLEREN.IService;
using TALLEREN.Service.ActIndex;

namespace TALLEREN.Service
{
    public partial class OrderTreatService : IHDWSBase, IOrderTreatService
    {

        #region IHDOrders
        /// <summary>
        /// 搜索医嘱标签显示信息
        /// </summary>
        /// <param name="clsOrderLabelQry">查询条件</param>
        /// <param name="listOrderLabelInfo">医嘱标签列表</param>
        /// <returns></returns>
        public int SearchOrderLabelList(IHDOrderLabelQry clsOrderLabelQry, ref IHDOrderLabelInfoList listOrderLabelInfo)
        {
            // The session is disconnected in finally, so it is released whether the search returns
            // or throws.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;//函数返回码

                // The DAO is bound to this call's session, and the validator must be set before
                // the rules object is used.
                DataDeal.IHDOrdersTreat.OrdersRules clsOrdersRules = new DataDeal.IHDOrdersTreat.OrdersRules(new DataDeal.IHDOrdersTreat.OrdersDAO(session));
                clsOrdersRules.SetValidate(new DataDeal.IHDOrdersTreat.OrdersValidate());

                // The return code is 0 only when the rules call reports at least one row; zero or
                // a negative count leaves 1. For example, 3 rows gives 0 and 0 rows gives 1. So 1
                // means nothing was found, while real failures arrive as exceptions.
                int nCount = clsOrdersRules.SearchOrderLabelList(clsOrderLabelQry, ref listOrderLabelInfo);
                if (nCount > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.SearchOrderLabelList");
                return nRet;
            }
            catch (Exception e)
            {
                this.AddErrorLog(e);
                // The new exception's message is the text of TargetSite, the method where the
                // original was thrown. The original is kept as InnerException, so callers must
                // look there for the real cause.
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 搜索权限医嘱列表
        /// </summary>
        /// <param name="clsOrderQry">查询条件</param>
        /// <param name="clsListOrder">医嘱列表</param>
        /// <returns></returns>
        public int SearchOrderList(IHDOrderQry clsOrderQry, ref IHDOrderList clsListOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;//函数返回码

                DataDeal.IHDOrdersTreat.OrdersRules clsOrdersRules = new DataDeal.IHDOrdersTreat.OrdersRules(new DataDeal.IHDOrdersTreat.OrdersDAO(session));
                clsOrdersRules.SetValidate(new DataDeal.IHDOrdersTreat.OrdersValidate());
                // Clear evicts every entity this session already tracks, so the search returns
                // rows read from the database rather than instances cached earlier in the session.
                session.Clear();
                // The same rule as the label search applies: 0 when at least one order is found,
                // otherwise 1.
                int nCount = clsOrdersRules.SearchOrderList(clsOrderQry, ref clsListOrder);
                if (nCount > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.SearchOrderList");
                return nRet;
            }
            catch (Exception e)
            {
                this.AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        #endregion

        #region IHDOrderSheetImage

        /// <summary>
        /// 搜索患者医嘱单图像
        /// </summary>
        /// <param name="clsOrderSheetImageQry">查询条件对像</param>
        /// <param name="clsListOrderSheetImage">患者医嘱单图像对像列表</param>
        /// <returns></returns>
        public int SearchOrderSheetImage(IHDOrderSheetImageQry clsOrderSheetImageQry, ref IHDOrderSheetImageList clsListOrderSheetImage)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;//函数返回码

                // The image search and the image-data search share one rules type and differ only
                // in the rules method they call.
                DataDeal.IHDOrdersTreat.OrderSheetImageRules clsOrderSheetImageRules = new DataDeal.IHDOrdersTreat.OrderSheetImageRules(new DataDeal.IHDOrdersTreat.OrderSheetImageDAO(session));
                clsOrderSheetImageRules.SetValidate(new DataDeal.IHDOrdersTreat.OrderSheetImageValidate());

                int nCount = clsOrderSheetImageRules.SearchOrderSheetImage(clsOrderSheetImageQry, ref clsListOrderSheetImage);


                // A count above zero gives 0; an empty result leaves the code at 1.
                if (nCount > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.SearchOrderSheetImage");
                return nRet;
            }
            catch (Exception e)
            {
                this.AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 搜索患者医嘱单图像数据
        /// </summary>
        /// <param name="clsOrderSheetImageDataQry">查询条件对像</param>
        /// <param name="clsListOrderSheetImageData">患者医嘱单图像数据对像列表</param>
        /// <returns></returns>
        public int SearchOrderSheetImageData(IHDOrderSheetImageDataQry clsOrderSheetImageDataQry, ref IHDOrderSheetImageDataList clsListOrderSheetImageData)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;//函数返回码

                DataDeal.IHDOrdersTreat.OrderSheetImageRules clsOrderSheetImageRules = new DataDeal.IHDOrdersTreat.OrderSheetImageRules(new DataDeal.IHDOrdersTreat.OrderSheetImageDAO(session));
                clsOrderSheetImageRules.SetValidate(new DataDeal.IHDOrdersTreat.OrderSheetImageValidate());

                // The image-data search follows the same count-to-code mapping as the image
                // search.
                int nCount = clsOrderSheetImageRules.SearchOrderSheetImageData(clsOrderSheetImageDataQry, ref clsListOrderSheetImageData);


                if (nCount > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.SearchOrderSheetImageData");
                return nRet;
            }
            catch (Exception e)
            {
                this.AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
        #endregion 

        #region PatReminderRec搜索提醒记录

        /// <summary>
        /// 根据病人ID和就诊ID搜索提醒记录
        /// </summary>
        /// <param name="strPatientID">病人ID</param>
        /// <param name="nVisitID">就诊ID</param>
        /// <param name="clsReminderRecList">提醒记录实体链表</param>
        /// <returns>成功:0，失败:-1</returns>
        public int SearchReminderRec(string strPatientID, int? nVisitID, ref IHDReminderRecList clsReminderRecList)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;//函数返回码

                DataDeal.IHDOrdersTreat.PatReminderRecRules clsPatReminderRecRules = new DataDeal.IHDOrdersTreat.PatReminderRecRules(new DataDeal.IHDOrdersTreat.PatReminderRecDAO(session));
                clsPatReminderRecRules.SetValidate(new DataDeal.IHDOrdersTreat.PatReminderRecValidate());

                // The rules call's return value is ignored, and the code is set to 0
                // unconditionally. Unlike the other searches, an empty reminder list therefore
                // still returns 0.
                clsPatReminderRecRules.SearchReminderRec(strPatientID, nVisitID, ref clsReminderRecList);

                nRet = 0;

                StopSW("IHDClinic.IHDWSExam.SearchReminderRec");
                return nRet;
            }
            catch (Exception e)
            {
                this.AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
        #endregion

        #region IHDDocOrder 医师医嘱

        /// <summary>
        /// 转抄医师医嘱/新开
        /// </summary>
        /// <param name="clsListDocNewOrderPatInfo">转抄新开医嘱病人信息链表</param>
        /// <param name="clsListDocNewStoppedOrderPatInfo">转抄新停医嘱病人信息链表</param>
        /// <param name="strWardCode">病人所在病区号</param>
        /// <param name="clsListActIndexTemp">书写病历的时候的唯一索引链表</param>
        /// <param name="clsListActIndex">返回每次事件唯一索引链表</param>
        /// <returns></returns>
        public int TranscribeDocOrders(ref IHDDocOrderPatInfoList clsListDocNewOrderPatInfo, ref IHDDocOrderPatInfoList clsListDocNewStoppedOrderPatInfo, string strWardCode, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            // A single transaction covers the temporary inserts, order creation, doctor-order
            // updates, stop updates and reminder deletion. Nothing is committed until the end, and
            // any exception rolls all of it back.
            ITransaction tran = session.BeginTransaction();
            try
            {
                StartSW();
                int nRet = 1;//函数返回码

                // All five rules objects share this session, so every write they make joins the
                // same transaction.
                DataDeal.IHDOrdersTreat.DoctorOrderRules clsDoctorOrderRules = new DataDeal.IHDOrdersTreat.DoctorOrderRules(new DataDeal.IHDOrdersTreat.DoctorOrderDAO(session));
                clsDoctorOrderRules.SetValidate(new DataDeal.IHDOrdersTreat.DoctorOrderValidate());

                DataDeal.IHDDoctorOrderPrice.SearchListRules clsSearchListRules = new DataDeal.IHDDoctorOrderPrice.SearchListRules(new DataDeal.IHDDoctorOrderPrice.SearchListDAO(session));
                clsSearchListRules.SetValidate(new DataDeal.IHDDoctorOrderPrice.SearchListValidate());

                DataDeal.IHDConfigAdmin.IHDClinicItemRules clsClinicItemRules = new DataDeal.IHDConfigAdmin.IHDClinicItemRules(new DataDeal.IHDConfigAdmin.IHDClinicItemDAO(session));
                clsClinicItemRules.SetValidate(new DataDeal.IHDConfigAdmin.IHDClinicItemValidate());

                DataDeal.IHDOrdersTreat.OrdersRules clsOrdersRules = new DataDeal.IHDOrdersTreat.OrdersRules(new DataDeal.IHDOrdersTreat.OrdersDAO(session));
                clsOrdersRules.SetValidate(new DataDeal.IHDOrdersTreat.OrdersValidate());

                DataDeal.IHDRemindInfo.RemindRules clsRemindRules = new DataDeal.IHDRemindInfo.RemindRules(new DataDeal.IHDRemindInfo.RemindDAO(session));
                clsRemindRules.SetValidate(new DataDeal.IHDRemindInfo.RemindValidate());

                #region 以下为转抄医师新医嘱工作过程
                // The new-order phase is skipped entirely when the list is null or empty.
                if (clsListDocNewOrderPatInfo != null && clsListDocNewOrderPatInfo.Count > 0)
                {
                    #region  转抄医师医嘱,处理IHDDocOrder，IHDOrder
                    foreach (IHDDocOrderPatInfo patInfo in clsListDocNewOrderPatInfo)
                    {
                        IHDDocOrder newDocOrder = new IHDDocOrder();

                        // For drug orders with nDrugBillingAttr 1, only the keys and the
                        // administration are copied. Other orders also get the order class and
                        // text, but administration only for sub-order 1 and only when it is
                        // non-empty. For example, sub-order 2 leaves administration unset.
                        if (patInfo.clsDocOrder.nDrugBillingAttr == 1 && patInfo.clsDocOrder.eOrderClass == IHDEnumOrderClass.DRUG)
                        {
                            newDocOrder.strPatientID = patInfo.clsDocOrder.strPatientID;
                            newDocOrder.nVisitID = patInfo.clsDocOrder.nVisitID;
                            newDocOrder.nOrderNo = patInfo.clsDocOrder.nOrderNo;
                            newDocOrder.nOrderSubNo = patInfo.clsDocOrder.nOrderSubNo;
                            newDocOrder.strAdministration = patInfo.clsDocOrder.strAdministration;

                        }
                        else
                        {
                            newDocOrder.strPatientID = patInfo.clsDocOrder.strPatientID;
                            newDocOrder.nVisitID = patInfo.clsDocOrder.nVisitID;
                            newDocOrder.nOrderNo = patInfo.clsDocOrder.nOrderNo;
                            newDocOrder.nOrderSubNo = patInfo.clsDocOrder.nOrderSubNo;
                            newDocOrder.eOrderClass = patInfo.clsDocOrder.eOrderClass;
                            newDocOrder.strOrderText = patInfo.clsDocOrder.strOrderText;
                            if (patInfo.clsDocOrder.nOrderSubNo == 1 && patInfo.clsDocOrder.nOrderSubNo != null && !string.IsNullOrEmpty(patInfo.clsDocOrder.strAdministration))
                            {
                                newDocOrder.strAdministration = patInfo.clsDocOrder.strAdministration;
                            }
                        }
                        //向转抄医师医嘱临时表里保存临时数据
                        clsDoctorOrderRules.InsertDocOrderTemp(newDocOrder);
                    }

                    // 获取门诊项目价格信息列表
                    IHDClinicItemPriceList clsClinicItemPriceList = new IHDClinicItemPriceList();
                    // The price list for all clinic items is loaded once and passed to the
                    // order-creation step instead of being queried per order.
                    clsSearchListRules.GetClinicItemPriceList(ref clsClinicItemPriceList);

                    //药品改为一级药理分类查询并获取门诊药品项目价格信息列表
                    List<string> listDrugOrderCode = new List<string>();
                    // Every new order's code is collected, whether it is a drug order or not.
                    // Duplicates are kept as they are.
                    foreach (IHDDocOrderPatInfo patInfo in clsListDocNewOrderPatInfo)
                    {
                        listDrugOrderCode.Add(patInfo.clsDocOrder.strOrderCode);
                    }
                    IHDClinicItemPriceList clsDrugItemPriceList = new IHDClinicItemPriceList();
                    clsSearchListRules.GetDrugItemPriceList(listDrugOrderCode, ref clsDrugItemPriceList);

                    //获取门诊项目列表
                    IHDClinicItemList clsClinicItemList = new IHDClinicItemList();
                    // The full clinic item list is loaded once for the order-creation step.
                    clsClinicItemRules.GetClinicItemList(ref clsClinicItemList);

                    IHDOrderAndCostList clsOrderAndCostList = new IHDOrderAndCostList();

                    // This call fills clsOrderAndCostList. The code after it assumes that entry j
                    // belongs to clsListDocNewOrderPatInfo[j].
                    InsertOrderAndCostListRun(session, clsListDocNewOrderPatInfo, strWardCode, clsClinicItemPriceList, clsClinicItemList, clsDrugItemPriceList, ref clsOrderAndCostList);

                    // The count check protects that positional pairing. For example, 5 doctor
                    // orders but only 4 created orders throws here, before any doctor order is
                    // changed, and the rollback also removes the temporary rows.
                    if (clsOrderAndCostList.Count != clsListDocNewOrderPatInfo.Count)
                    {
                        throw new Exception("转抄新开医嘱时出现错误。该错误可能是由数据不一致引起的，请联系系统管理员解决此问题！");
                    }

                    IHDDocOrderList clsListDocOrder = new IHDDocOrderList();
                    for (int j = 0; j < clsListDocNewOrderPatInfo.Count; j++)
                    {
                        // 处理医师医嘱(IHDDocOrder)的字段值
                        clsListDocNewOrderPatInfo[j].clsDocOrder.eOrderStatus = IHDEnumOrderStatus.Executed;
                        //此对应字段为回填字段，是关联医嘱对应在医师医嘱表里的nOrderNo主键
                        clsListDocNewOrderPatInfo[j].clsDocOrder.nRelatedOrderNo = clsOrderAndCostList[j].clsOrder.nOrderNo;
                        // The created order's number and sub-number are written back as the doctor
                        // order's related numbers. They link the doctor order to its generated
                        // order and are reused below for strIndex1.
                        clsListDocNewOrderPatInfo[j].clsDocOrder.nRelatedOrderSubNo = clsOrderAndCostList[j].clsOrder.nOrderSubNo;
                        clsListDocNewOrderPatInfo[j].clsDocOrder.nBillingAttr = clsOrderAndCostList[j].clsOrder.nBillingAttr;
                        // Non-repeating orders get defaults only where values are missing: counter
                        // 1, interval 1 and interval unit "日". For example, a null counter becomes
                        // 1 while an existing interval of 3 stays 3.
                        if (clsListDocNewOrderPatInfo[j].clsDocOrder.eRepeatIndicator == IHDEnumOrderRepeatIndicator.NonRepeating)
                        {
                            if (clsListDocNewOrderPatInfo[j].clsDocOrder.nFreqCounter == null)
                                clsListDocNewOrderPatInfo[j].clsDocOrder.nFreqCounter = 1;
                            if (clsListDocNewOrderPatInfo[j].clsDocOrder.nFreqInterval == null)
                                clsListDocNewOrderPatInfo[j].clsDocOrder.nFreqInterval = 1;
                            if (string.IsNullOrEmpty(clsListDocNewOrderPatInfo[j].clsDocOrder.strFreqIntervalUnit))
                                clsListDocNewOrderPatInfo[j].clsDocOrder.strFreqIntervalUnit = "日";
                        }
                        // Doctor orders are collected here and saved in one batch after the loop.
                        clsListDocOrder.Add(clsListDocNewOrderPatInfo[j].clsDocOrder);

                        #region 填入临时索引
                        // This object is used only as a match key against the caller's list; it is
                        // never added to any list.
                        IHDActIndexTemp tmpIndex = new IHDActIndexTemp();
                        tmpIndex.strPatientID = clsListDocNewOrderPatInfo[j].clsDocOrder.strPatientID;
                        tmpIndex.nVisitID = clsListDocNewOrderPatInfo[j].clsDocOrder.nVisitID;
                        tmpIndex.strQryIndex1 = "ORDER_SUBMIT";
                        // The key has the form "orderNo|subNo", so order 12 with sub-order 2 gives
                        // "12|2". Value throws if either number is null, which aborts and rolls
                        // back the whole transcription.
                        tmpIndex.strQryIndex2 =
                            clsListDocNewOrderPatInfo[j].clsDocOrder.nOrderNo.Value.ToString() + "|" +
                            clsListDocNewOrderPatInfo[j].clsDocOrder.nOrderSubNo.Value.ToString(); ;
                        tmpIndex.eActOperatorID = IHDEnumActOperatorID.TempIndexFill;

                        // The filter requires all five fields to match and is evaluated lazily by
                        // the foreach. Every matching entry is updated, and if nothing matches,
                        // nothing changes.
                        IEnumerable<IHDActIndexTemp> actIndexTempSelection = clsListActIndexTemp
                            .Where(p => p.strPatientID == tmpIndex.strPatientID)
                            .Where(p => p.nVisitID == tmpIndex.nVisitID)
                            .Where(p => p.strQryIndex1 == tmpIndex.strQryIndex1)
                            .Where(p => p.strQryIndex2 == tmpIndex.strQryIndex2)
                            .Where(p => p.eActOperatorID == tmpIndex.eActOperatorID);
                        foreach (IHDActIndexTemp indexTmp in actIndexTempSelection)
                        {
                            // strIndex1 becomes "relatedNo|relatedSubNo". A null part concatenates
                            // as empty text, for example "|".
                            indexTmp.strIndex1 =
                                clsListDocNewOrderPatInfo[j].clsDocOrder.nRelatedOrderNo + "|" +
                                clsListDocNewOrderPatInfo[j].clsDocOrder.nRelatedOrderSubNo;}
                        #endregion
                    }
                    // UpdateDoctorOrder1 runs once for the whole batch, and only if at least one
                    // doctor order was collected.
                    if (clsListDocOrder.Count > 0)
                    {
                        clsDoctorOrderRules.UpdateDoctorOrder1(clsListDocOrder);
                    }
                }
                #endregion
                #endregion

                #region 以下为医师转抄停医嘱工作过程
                // The stop phase is independent of the new-order phase and runs even when there
                // are no new orders.
                if (clsListDocNewStoppedOrderPatInfo != null && clsListDocNewStoppedOrderPatInfo.Count > 0)
                {
                    #region 转抄医师医嘱/停，处理IHDDocOrder，IHDStopOrder
                    foreach (IHDDocOrderPatInfo stoppedDocOrderPatInfo in clsListDocNewStoppedOrderPatInfo)
                    {
                        // 更新医师医嘱(IHDDocOrder)的字段
                        stoppedDocOrderPatInfo.clsDocOrder.eOrderStatus = IHDEnumOrderStatus.Executed;
                        // The doctor order is marked Executed and saved before the existing order
                        // it refers to is stopped.
                        clsDoctorOrderRules.Update(stoppedDocOrderPatInfo.clsDocOrder);

                        //作废医嘱服务只能处理非停嘱的普通药品医嘱，该医嘱必定是医令
                        //执行作废医嘱服务
                        IHDOrder existingOrder = new IHDOrder();
                        existingOrder.strStopNurse = stoppedDocOrderPatInfo.clsDocOrder.strNurse;
                        existingOrder.strStopDoctor = stoppedDocOrderPatInfo.clsDocOrder.strDoctor;
                        // The stop time comes from the doctor order's start time, and the
                        // stop-order time comes from its processing time.
                        existingOrder.dtStopDateTime = stoppedDocOrderPatInfo.clsDocOrder.dtStartDateTime;
                        existingOrder.dtStopOrderDateTime = stoppedDocOrderPatInfo.clsDocOrder.dtProcessingDateTime;
                        //
                        //医师新开业停医嘱医嘱号、医嘱组序号与原医师医嘱中的相关医嘱的医嘱号、医嘱组序号相同
                        //
                        existingOrder.nOrderNo = stoppedDocOrderPatInfo.clsDocOrder.nRelatedOrderNo;
                        existingOrder.nOrderSubNo = stoppedDocOrderPatInfo.clsDocOrder.nRelatedOrderSubNo;
                        existingOrder.strPatientID = stoppedDocOrderPatInfo.clsDocOrder.strPatientID;
                        existingOrder.nVisitID = stoppedDocOrderPatInfo.clsDocOrder.nVisitID;

                        //存储新生成的医嘱的相关信息
                        int iRet = clsOrdersRules.UpdateStopOrder(existingOrder);
                        // Exactly one updated order is expected. Any other result, such as 0 when
                        // no order matches, throws and rolls back the whole transcription.
                        if (iRet != 1)
                        {
                            throw new Exception("更新病人ID为" + existingOrder.strPatientID + "的停医嘱出错。处理非法终止。");
                        }

                        #region 填入临时索引
                        IHDActIndexTemp stopTmpIndex = new IHDActIndexTemp();
                        stopTmpIndex.strPatientID = stoppedDocOrderPatInfo.clsDocOrder.strPatientID;
                        stopTmpIndex.nVisitID = stoppedDocOrderPatInfo.clsDocOrder.nVisitID;
                        stopTmpIndex.strQryIndex1 = "ORDER_SUBMIT";
                        stopTmpIndex.strQryIndex2 = stoppedDocOrderPatInfo.clsDocOrder.nOrderNo.Value.ToString() + "|" + stoppedDocOrderPatInfo.clsDocOrder.nOrderSubNo.Value.ToString();
                        // The stop key adds strQryIndex3 with the related numbers. The
                        // stopTempIndexFill operator keeps stop entries from matching new-order
                        // keys, and the reverse.
                        stopTmpIndex.strQryIndex3 = stoppedDocOrderPatInfo.clsDocOrder.nRelatedOrderNo.Value.ToString() + "|" + stoppedDocOrderPatInfo.clsDocOrder.nRelatedOrderSubNo.Value.ToString();
                        stopTmpIndex.eActOperatorID = IHDEnumActOperatorID.stopTempIndexFill;

                        IEnumerable<IHDActIndexTemp> actIndexTempSelection = clsListActIndexTemp
                            .Where(p => p.strPatientID == stopTmpIndex.strPatientID)
                            .Where(p => p.nVisitID == stopTmpIndex.nVisitID)
                            .Where(p => p.strQryIndex1 == stopTmpIndex.strQryIndex1)
                            .Where(p => p.strQryIndex2 == stopTmpIndex.strQryIndex2)
                            .Where(p => p.strQryIndex3 == stopTmpIndex.strQryIndex3)
                            .Where(p => p.eActOperatorID == stopTmpIndex.eActOperatorID);

                        foreach (IHDActIndexTemp indexTmp in actIndexTempSelection)
                        {
                            // Matching stop entries receive the related order's "no|subNo" in the
                            // same form used for new orders.
                            indexTmp.strIndex1 = stoppedDocOrderPatInfo.clsDocOrder.nRelatedOrderNo + "|" + stoppedDocOrderPatInfo.clsDocOrder.nRelatedOrderSubNo;
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion

                // Reminders to delete are built from every act-index entry, from either phase or
                // any other entry the caller passed. An entry is used only if it has an object id,
                // a visit and strQryIndex2, and strObjectId is used as the patient ID.
                IHDRemindList clsRemindList = new IHDRemindList();
                foreach (IHDActIndexTemp ait in clsListActIndexTemp)
                {
                    if (string.IsNullOrEmpty(ait.strObjectId) || ait.nVisitID == null || string.IsNullOrEmpty(ait.strQryIndex2))
                        continue;  
                    IHDRemind clsRemind = new IHDRemind();
                    clsRemind.strPatientID = ait.strObjectId;
                    clsRemind.nVisitID = ait.nVisitID;
                    clsRemind.strRemindIndex = ait.strQryIndex2;
                    clsRemindList.Add(clsRemind);
                }

                if (clsRemindList.Count > 0)
                {
                    // DeleteRemindList is called only when at least one entry qualified.
                    clsRemindRules.DeleteRemindList(clsRemindList);
                }

                // The act index is written after both phases have filled in strIndex1, so the
                // entries carry the related order numbers.
                ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);

                nRet = 0;
                StopSW("IHDClinic.IHDWSExam.SearchReminderRec");
                // The commit is the last database step; any exception before it sends control to
                // the rollback below.
                tran.Commit();
                return nRet;
            }
            catch (Exception e)
            {
                this.AddErrorLog(e);
                // The error is logged before the rollback and before the wrapped rethrow.
                tran.Rollback();
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 更新医师医嘱记录同时添加医学文书记录
        /// </summary>
        /// <param name="clsDocOrder"></param>
        /// <returns></returns>
        public int UpdateDoctorOrderAddMedicalWord(ref IHDDocOrder clsDocOrder, ref IHDMedicalWordRec clsMedicalWordRec)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            // Here the transaction sits in a using block, so it is disposed after commit or
            // rollback.
            using (ITransaction tran = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    // The null checks sit inside the try block, so their IHDWSException is also
                    // logged, rolled back and rethrown wrapped in a plain Exception.
                    if (clsMedicalWordRec == null)
                        throw new IHDWSException("clsMedicalWordRec不能为空");
                    if (clsDocOrder == null)
                        throw new IHDWSException("clsDocOrder不能为空");


                    int nRet = 1;//函数返回码

                    DataDeal.IHDMedicalWordTreat.MedicalWordRecRules clsMedicalWordRecRules = new DataDeal.IHDMedicalWordTreat.MedicalWordRecRules(new DataDeal.IHDMedicalWordTreat.MedicalWordRecDAO(session));
                    clsMedicalWordRecRules.SetValidate(new DataDeal.IHDMedicalWordTreat.MedicalWordRecValidate());

                    // The new record number is the current maximum plus one; for example, a
                    // maximum of 7 gives 8.
                    clsMedicalWordRec.nRecNo = clsMedicalWordRecRules.FetchMaxMedicalWordRecNo(clsMedicalWordRec) + 1;

                    // The local clock is only an initial value. GetDBSysDate replaces it with the
                    // database date, and the same value is used for both the record date and the
                    // discharge time.
                    System.DateTime dtSysDate = System.DateTime.Now;

                    DataDeal.IHDSystemInfo.SystemPolicyRules clsSystemPolicyRules = new DataDeal.IHDSystemInfo.SystemPolicyRules(new DataDeal.IHDSystemInfo.SystemPolicyDAO(session));
                    clsSystemPolicyRules.GetDBSysDate(ref dtSysDate);
                    clsMedicalWordRec.dtRecDate = dtSysDate;
                    clsMedicalWordRec.dtDischargeDateTime = dtSysDate;

                    // The record is inserted first so that its nRecNo is set before the doctor
                    // order refers to it.
                    clsMedicalWordRecRules.InsertMedicalWordRec(clsMedicalWordRec);
                    //更新医师医嘱表
                    clsDocOrder.eOrderPerformStatus = IHDEnumOrderPerformStatus.Archived;
                    // strRelativeNO links the doctor order to the new record by its number as
                    // text. Value is safe here because nRecNo was assigned just above.
                    clsDocOrder.strRelativeNO = clsMedicalWordRec.nRecNo.Value.ToString();
                    DataDeal.IHDOrdersTreat.DoctorOrderRules clsDoctorOrderRules = new DataDeal.IHDOrdersTreat.DoctorOrderRules(new DataDeal.IHDOrdersTreat.DoctorOrderDAO(session));
                    // Both ref arguments are changed in place, so after a successful return the
                    // caller's objects carry the new record number, dates and Archived status.
                    clsDoctorOrderRules.UpdateDoctorOrder(clsDocOrder);

                    nRet = 0;
                    // The commit happens before StopSW; a failure during commit is still caught
                    // and rolled back.
                    tran.Commit();

                    StopSW("IHDNurse.IHDWSOrderDisp.UpdateDoctorOrderAddMedicalWord");
                    return nRet;
                }
                catch (Exception e)
                {
                    tran.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        #endregion

        #region IHDReminder提醒信息
        /// <summary>
        /// 批量更新医师医嘱
        /// </summary>
        /// <param name="clsListDocOrder"></param>
        /// <param name="clsListActIndexTemp">书写病历的时候的唯一索引链表</param>
        /// <param name="clsListActIndex">返回每次事件唯一索引链表</param>
        /// <returns>成功:0，失败:-1</returns>
        public int UpdateDoctorOrderList(IHDDocOrderList clsListDocOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            // One transaction covers the doctor-order batch update, the reminder deletion and the
            // reminder inserts.
            ITransaction tran = session.BeginTransaction();
            try
            {
                StartSW();
                int nRet = 1;//函数返回码

                DataDeal.IHDOrdersTreat.DoctorOrderRules clsDoctorOrderRules = new DataDeal.IHDOrdersTreat.DoctorOrderRules(new DataDeal.IHDOrdersTreat.DoctorOrderDAO(session));
                clsDoctorOrderRules.SetValidate(new DataDeal.IHDOrdersTreat.DoctorOrderValidate());

                DataDeal.IHDOrdersTreat.OrdersRules clsOrdersRules = new DataDeal.IHDOrdersTreat.OrdersRules(new DataDeal.IHDOrdersTreat.OrdersDAO(session));
                clsOrdersRules.SetValidate(new DataDeal.IHDOrdersTreat.OrdersValidate());

                DataDeal.IHDRemindInfo.RemindRules clsRemindRules = new DataDeal.IHDRemindInfo.RemindRules(new DataDeal.IHDRemindInfo.RemindDAO(session));
                clsRemindRules.SetValidate(new DataDeal.IHDRemindInfo.RemindValidate());

                // The batch update runs only when the list has at least one doctor order.
                if (clsListDocOrder.Count > 0)
                {
                    clsDoctorOrderRules.UpdateDoctorOrder1(clsListDocOrder);
                }

                IHDRemindList clsRemindList = new IHDRemindList();
                // Old reminders are matched on strQryIndex1 here, whereas transcription matches on
                // strQryIndex2. Entries without an object id, a visit or strQryIndex1 are skipped.
                foreach (IHDActIndexTemp ait in clsListActIndexTemp)
                {
                    if (string.IsNullOrEmpty(ait.strObjectId) || ait.nVisitID == null || string.IsNullOrEmpty(ait.strQryIndex1))
                        continue;  
                    IHDRemind clsRemind = new IHDRemind();
                    clsRemind.strPatientID = ait.strObjectId;
                    clsRemind.nVisitID = ait.nVisitID;
                    clsRemind.strRemindIndex = ait.strQryIndex1;
                    clsRemindList.Add(clsRemind);
                }

                if (clsRemindList.Count > 0)
                {
                    // Deletion runs before the inserts below, so a reminder with the same index is
                    // replaced rather than duplicated.
                    clsRemindRules.DeleteRemindList(clsRemindList);
                }

                // This loop has no skip filter, so a new reminder is inserted for every entry,
                // including those that were skipped for deletion.
                foreach (IHDActIndexTemp ait in clsListActIndexTemp)
                {
                    IHDRemind clsRemind = new IHDRemind();
                    clsRemind.eRemindType = IHDEnumRemindType.Order;
                    clsRemind.nVisitID = ait.nVisitID;
                    clsRemind.strPatientID = ait.strObjectId;
                    // The text is title + "，" + description + modify-time text + "，" + subject.
                    // For example, title A, description B and subject C give "A，B" followed by the
                    // time, then "，C".
                    clsRemind.strRemindDepict = ait.strActTitle + "，" + ait.strActDepict + ait.dtAcLastModifyTime.ToString() + "，" + ait.strSubject;
                    clsRemind.strRemindIndex = ait.strQryIndex1;
                    clsRemind.dtRemindDateTime = ait.dtAcLastModifyTime;
                    clsRemind.nDeleteFlag = 0;

                    long nNewID = 0;
                    //给变量赋插入的最大流水号
                    clsRemindRules.FetchNewRemindID(ref nNewID);
                    clsRemind.lRemindID = nNewID;

                    clsRemindRules.InsertRemind(clsRemind);
                }

                // The act index is written only after all reminder inserts have succeeded; it is
                // not reached if any earlier step throws.
                ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);

                nRet = 0;
                StopSW("IHDClinic.IHDWSExam.DeleteOrderList");
                // The transaction commits last, so the doctor-order updates and the reminder
                // changes succeed or roll back together.
                tran.Commit();
                return nRet;
            }
            catch (Exception e)
            {
                this.AddErrorLog(e);
                tran.Rollback();
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
        #endregion
    }
}
