/*
 * Saves batches of nurse-entered orders with their computed cost lines, and serves order-related
 * queries and personal order-set maintenance. The query and maintenance methods share one pattern:
 * open an NHibernate session, wrap a DAO in its matching Rules object (usually with a validator),
 * time the call between StartSW and StopSW, log any exception and rethrow it wrapped, and
 * disconnect the session in finally. Methods that write open a transaction and commit it only
 * after every step succeeds, so a failure part-way rolls all of them back. The order lookup for
 * temperature-chart entries can read from both the local database and a second, remote one. Return
 * codes are 0 for success and 1 when a query finds nothing; some methods return 0 whenever no
 * exception occurs.
 */
using System;
using System.Collections.Generic;
using TALLEREN.IService;
using TALLEREN.DataModel;
using DataDeal.IHDOrdersTreat;
using DataDeal.IHDConfigAdmin;
using System.ServiceModel;
using DataDeal.IHDDoctorOrderPrice;
using ModelMapping;
using DataDeal.IHDOrdersCheck;
using DataDeal.IHDOrderExec;
using DataDeal.CIHDDictAdmin;
using DataDeal.IHDNurseTreat;
using NHibernate;
using NHibernate.Dialect;
using DataDeal;
using DataDeal.Common;
using DataDeal.CIHDDept;
using TALLEREN.ActCommon;
using DataDeal.IHDCommon;
using DataDeal.CIHOCase;
using DataDeal.IHDPatientRegister;
using InsuranceApp;
using DataDeal.CIHDPatient;
using DataDeal.IHDSystemPolicy;
using DataDeal.CIHDDictCommon;
namespace TALLEREN.Service
{
    public partial class OrderTreatService : IHDWSBase, IOrderTreatService
    {
        #region 多病区开医嘱
        /// <summary>
        /// Numbers each new order, fills in a missing perform schedule, records a temporary
        /// doctor-order row, computes cost lines through GetOrderCosts, and then bulk-inserts the
        /// orders and costs. Each order is also paired with its own cost lines in
        /// clsListOrderAndCost for the caller. The method neither opens nor commits a transaction,
        /// so whether its writes persist is up to the caller that owns the session.
        /// </summary>
        private void SaveNurseOrders(ISession session, string strWardCode, IHDOrderList clsListOrderInsert, ref IHDOrderAndCostList clsListOrderAndCost)
        {
            // Every DAO here wraps the caller's session, so all reads and inserts below run in
            // that session's unit of work.
            OrdersDAO ihdOrdersDAO = new OrdersDAO(session);
            OrdersRules clsOrdersRules = new OrdersRules(ihdOrdersDAO);
            clsOrdersRules.SetValidate(new OrdersValidate());
            OrdersCostsDAO ihdOrdersCostsDAO = new OrdersCostsDAO(session);
            ordersCostsRules clsOrderCostRules = new ordersCostsRules(ihdOrdersCostsDAO);
            clsOrderCostRules.SetValidate(new OrdersCostsValidate());
            DoctorOrderDAO docOrderDAO = new DoctorOrderDAO(session);
            DoctorOrderRules clsDocOrderRules = new DoctorOrderRules(docOrderDAO);
            clsDocOrderRules.SetValidate(new DoctorOrderValidate());

            SearchListDAO serchListDAO = new SearchListDAO(session);
            SearchListRules clsSearchListRules = new SearchListRules(serchListDAO);
            clsSearchListRules.SetValidate(new SearchListValidate());
            IHDClinicItemDAO ihdClinicItemDao = new IHDClinicItemDAO(session);
            IHDClinicItemRules clsClinicItemRules = new IHDClinicItemRules(ihdClinicItemDao);
            clsClinicItemRules.SetValidate(new IHDClinicItemValidate());
            DosageUnitsDictDAO daoDosageUnit = new DosageUnitsDictDAO(session);
            DosageUnitsDictRules clsDosageUnitRules = new DosageUnitsDictRules(daoDosageUnit);
            clsDosageUnitRules.SetValidate(new DosageUnitsDictValidate());
            //检查 化验计费格式
            SystemPolicyDAO systemPolicyDao = new SystemPolicyDAO(session);
            SystemPolicyRule systemPolicyRules = new SystemPolicyRule(systemPolicyDao);
            systemPolicyRules.SetValidate(new SystemPolicyValidater());

            // With an empty list the method returns without querying or writing anything, and
            // clsListOrderAndCost is left untouched.
            if (clsListOrderInsert.Count > 0)
            {
                // 取得医嘱执行时间缺省值
                IHDPerfromDefautScheduleList clsPerformSchedule = new IHDPerfromDefautScheduleList();
                // The default schedules are loaded once and reused for every order in the batch
                // rather than queried per order.
                clsOrdersRules.GetDefautSchedule(ref clsPerformSchedule);
                int nPatOrderNo = 0;
                // 取得医嘱起始号  Begin
                clsOrdersRules.GetPatMaxOrderNo(clsListOrderInsert[0].strPatientID, clsListOrderInsert[0].nVisitID.Value, ref nPatOrderNo);
                // 取得医嘱起始号  End
                foreach (IHDOrder clsOrder in clsListOrderInsert)
                {
                    // These checks run per order inside the loop, so a bad order later in the list
                    // throws after the earlier orders have already been numbered and passed to
                    // InsertDocOrderTemp.
                    if (String.IsNullOrEmpty(clsOrder.strPatientID))
                    {
                        throw new IHDWSException("strPatientID 不能为空");
                    }
                    if (!clsOrder.nVisitID.HasValue)
                    {
                        throw new IHDWSException("nVisitID不能为空");
                    }
                    // The pre-increment gives the first order max+1. The sub-number is always 1,
                    // so each order in the batch is a separate order and never part of a group.
                    clsOrder.nOrderNo = ++nPatOrderNo;
                    clsOrder.nOrderSubNo = 1;
                    // 若医嘱执行时间为空，则执行时间缺省为频次和治疗方法共同决定
                    if (String.IsNullOrEmpty(clsOrder.strPerformSchedule))
                    {
                        // A default is looked up only when both frequency and administration are
                        // present. Otherwise the schedule stays empty.
                        if (!String.IsNullOrEmpty(clsOrder.strFrequency) && !String.IsNullOrEmpty(clsOrder.strAdministration))
                        {
                            foreach (IHDPerfromDefautSchedule clsSchedule in clsPerformSchedule)
                            {
                                // The first schedule whose frequency description and
                                // administration both match exactly is used, and the break stops
                                // the search. If nothing matches, the schedule remains empty.
                                if (clsOrder.strFrequency == clsSchedule.strFreqDesc && clsOrder.strAdministration == clsSchedule.strAdministration)
                                {
                                    clsOrder.strPerformSchedule = clsSchedule.strDefautSchedule;
                                    break;
                                }
                            }
                        }
                    }
                    // 老的医嘱内容 Begin
                    IHDDocOrder clsDocOrder = new IHDDocOrder();
                    // The temporary doctor-order row carries the same patient, visit, order number
                    // and sub-number just assigned. The price and item lists read below are
                    // matched back to orders by that same key.
                    clsDocOrder.strPatientID = clsOrder.strPatientID;
                    clsDocOrder.nVisitID = clsOrder.nVisitID;
                    clsDocOrder.nOrderNo = clsOrder.nOrderNo;
                    clsDocOrder.nOrderSubNo = clsOrder.nOrderSubNo;
                    clsDocOrder.eOrderClass = clsOrder.eOrderClass;
                    clsDocOrder.strOrderText = clsOrder.strOrderText;
                    clsDocOrder.strAdministration = clsOrder.strAdministration;
                    clsDocOrderRules.InsertDocOrderTemp(clsDocOrder);
                }
                // 取得项目价格 Begin
                IHDClinicItemPriceList clsClinicItemPriceList = new IHDClinicItemPriceList();
                // The clinic price list is fetched once without arguments and then filtered per
                // order in memory.
                clsSearchListRules.GetClinicItemPriceList(ref clsClinicItemPriceList);
                IHDClinicItemPriceList clsDrugItemPriceList = new IHDClinicItemPriceList();
                List<string> strDrugCodeList = new List<string>();
                foreach (IHDOrder clsTmpOrder in clsListOrderInsert)
                {
                    // Every order's code is collected, whatever its order class, and duplicates
                    // are kept. The drug price lookup receives them all in one call.
                    strDrugCodeList.Add(clsTmpOrder.strOrderCode);
                }
                clsSearchListRules.GetDrugItemPriceList(strDrugCodeList, ref clsDrugItemPriceList);

                // 取得项目价格 End
                // 查项目表 Begin
                IHDClinicItemList clsClinicItemList = new IHDClinicItemList();
                // The clinic items and dosage units are loaded once for the batch. The dosage
                // units are passed unfiltered to each GetOrderCosts call.
                clsClinicItemRules.GetClinicItemList(ref clsClinicItemList);
                IHDDosageUnitList clsDosageUnitList = new IHDDosageUnitList();
                clsDosageUnitRules.GetDosageUnit(ref clsDosageUnitList);

                // 医嘱计费等级 Begin
                int nExamBilling = 1;
                int nLabTestBilling = 1;
                // 医嘱计费等级 机构编码的变化
                nExamBilling = int.Parse(Utils.FormatHospitalCode(Utils.BillingExamItemPolicy, 1));
                nLabTestBilling = int.Parse(Utils.FormatHospitalCode(Utils.BillingLabItemPolicy, 1));
                // 医嘱计费等级 End
                IHDOrderCostList clsListOrderCost = new IHDOrderCostList();

                // 一条一条医嘱计费
                foreach (IHDOrder clsOrder in clsListOrderInsert)
                {
                    // The three filtering loops below keep only the entries whose patient, visit,
                    // order number and sub-number equal this order's. Because nVisitID is
                    // nullable, the comparison uses lifted equality, so a null visit matches only
                    // another null.
                    IHDClinicItemPriceList clsTmpClinicItemPriceList = new IHDClinicItemPriceList();
                    // 病人就诊 医嘱ID相符的项目价格集合
                    foreach (IHDClinicItemPrice clsItemPrice in clsClinicItemPriceList)
                    {
                        if (clsItemPrice.strPatientID == clsOrder.strPatientID && clsItemPrice.nVisitID == clsOrder.nVisitID
                            && clsItemPrice.nOrderNo == clsOrder.nOrderNo && clsItemPrice.nOrderSubNo == clsOrder.nOrderSubNo)
                        {
                            clsTmpClinicItemPriceList.Add(clsItemPrice);
                        }

                    }

                    // These are the clinic items belonging to this order, selected by the same
                    // four-part key.
                    IHDClinicItemList clsTmpClinicItemList = new IHDClinicItemList();
                    // 病人就诊 医嘱ID相符的项目集合
                    foreach (IHDClinicItem clsItem in clsClinicItemList)
                    {
                        if (clsItem.strPatientID == clsOrder.strPatientID && clsItem.nVisitID == clsOrder.nVisitID
                            && clsItem.nOrderNo == clsOrder.nOrderNo && clsItem.nOrderSubNo == clsOrder.nOrderSubNo)
                        {
                            clsTmpClinicItemList.Add(clsItem);
                        }
                    }

                    // These are the drug prices belonging to this order, selected by the same
                    // four-part key.
                    IHDClinicItemPriceList clsTmpDrugItemPriceList = new IHDClinicItemPriceList();
                    // 病人就诊 医嘱ID相符的药品项目价格集合
                    foreach (IHDClinicItemPrice clsItemPrice in clsDrugItemPriceList)
                    {
                        if (clsItemPrice.strPatientID == clsOrder.strPatientID && clsItemPrice.nVisitID == clsOrder.nVisitID
                            && clsItemPrice.nOrderNo == clsOrder.nOrderNo && clsItemPrice.nOrderSubNo == clsOrder.nOrderSubNo)
                        {
                            clsTmpDrugItemPriceList.Add(clsItemPrice);
                        }

                    }

                    // 用计费类获取医嘱计费详单 Begin
                    int nBillingAttr = 3;
                    // nBillingAttr starts at 3 and is passed by ref, so GetOrderCosts may change
                    // it. The clinic price list is also passed by ref, and the cost lines built
                    // below come from whatever entries GetOrderCosts leaves in it.
                    GetOrderCosts(session, clsOrder, strWardCode, clsTmpClinicItemList, nExamBilling, nLabTestBilling, clsTmpDrugItemPriceList, ref clsTmpClinicItemPriceList, ref nBillingAttr, clsDosageUnitList);
                    // The billing attribute returned by GetOrderCosts is stored on the order
                    // before the order is inserted, so it is saved with the order.
                    clsOrder.nBillingAttr = nBillingAttr;
                    // 用计费类获取医嘱计费详单 End

                    // 序号钝化处理 Begin
                    int nSN = 1;
                    // Holds only this order's cost lines, so they can be attached to its
                    // IHDOrderAndCost entry while the flat list gathers the lines of all orders.
                    IHDOrderCostList clsTmpListOrderCost = new IHDOrderCostList();
                    foreach (IHDClinicItemPrice clsItemPrice in clsTmpClinicItemPriceList)
                    {
                        IHDOrderCost clsItemOrderCost = new IHDOrderCost();
                        // Item numbers restart at 1 for each order. For example, three price
                        // entries give items 1, 2 and 3, and the next order starts again at 1.
                        clsItemOrderCost.nItemNo = nSN++;
                        clsItemOrderCost.strPatientID = clsOrder.strPatientID;
                        clsItemOrderCost.nVisitID = clsOrder.nVisitID;
                        clsItemOrderCost.nOrderNo = clsOrder.nOrderNo;
                        clsItemOrderCost.nOrderSubNo = clsOrder.nOrderSubNo;
                        // Convert.ToChar(string) requires a one-character string and throws
                        // otherwise. That character's code is then cast directly to the
                        // charge-class enum.
                        clsItemOrderCost.eChargeItemClass = (IHDEnumChargeItemClass)Convert.ToChar(clsItemPrice.strChargeItemClass);
                        clsItemOrderCost.strItemName = clsItemPrice.strPriceItemName;
                        clsItemOrderCost.strItemSpec = clsItemPrice.strChargeItemSpec;
                        clsItemOrderCost.strUnits = clsItemPrice.strUnits;
                        clsItemOrderCost.dAmount = clsItemPrice.nAmounts;
                        clsItemOrderCost.strItemCode = clsItemPrice.strChargeItemCode;

                        // 医嘱计费过大提示错误
                        if (clsItemOrderCost.dAmount > 9999.9999)
                        {
                            throw new IHDWSException(clsOrder.strPatientID + "患者的医嘱" + clsOrder.strOrderText + "剂量过大!");
                        }

                        // Each cost line goes into two lists: the flat list that is bulk-inserted
                        // later and this order's own list that is returned to the caller.
                        clsListOrderCost.Add(clsItemOrderCost);
                        clsTmpListOrderCost.Add(clsItemOrderCost);
                    }
                    // 序号钝化处理 End

                    IHDOrderAndCost orderAndCost = new IHDOrderAndCost();
                    orderAndCost.clsOrder = clsOrder;
                    orderAndCost.clsListOrderCost.AddRange(clsTmpListOrderCost);
                    // Entries are appended, so anything the caller already placed in
                    // clsListOrderAndCost is kept.
                    clsListOrderAndCost.Add(orderAndCost);
                }
                // 用计费类获取医嘱计费详单 End

                // 保存医嘱
                if (clsListOrderInsert.Count > 0)
                {
                    // Orders are inserted only after every order's costs have been computed, so an
                    // error in any order's costing stops the whole batch from being inserted here.
                    clsOrdersRules.InsertOrder1(clsListOrderInsert);
                }
                if (clsListOrderCost.Count > 0)
                {
                    // The cost insert is skipped when no order produced any price lines.
                    clsOrderCostRules.InsertOrderCosts1(clsListOrderCost);
                }

            }
        }
        #endregion
        #region 医嘱执行
        // 体温单查医嘱
        /******函数功能说明*********
                输入：集合体温单查询条件
                输出：医嘱列表
                返回：返回查询结果的条数 -1为有异常 0为没有查询到 >0 查询到的行
     ***************************/
        public int GetOrderByActIndex(IHDActIndexInfoList clsListActIndexInfo, ref IHDOrderList clsListOrder)
        {
            //登录的数据库
            ISession session = NHibernateDatabaseFactory.GetISession();
            // The remote session stays null unless remote orders are actually queried, and finally
            // disconnects it only when it was opened.
            ISession drsession = null;
            try
            {
                //更新上一次调用函数
                StartSW();
                //默认为没有获得
                int iRetVal = 1;
                //查询的总条数
                int iCount = 0;
                //如果传入的IndexInfo条件有值
                if (clsListActIndexInfo.Count > 0)
                {
                    // The index entries are split into two query objects, one for the local
                    // database and one for the remote one.
                    IHDOrderQry clsOrderQryLocal = new IHDOrderQry();
                    IHDOrderQry clsOrderQryRemote = new IHDOrderQry();
                    foreach (IHDActIndexInfo clsActInfoindex in clsListActIndexInfo)
                    {
                        try
                        {
                            //针对要查询的数据库进行分组
                            string strIndex1 = clsActInfoindex.strIndex1;
                            // An entry with an empty first index is skipped and adds nothing to
                            // either query.
                            if (strIndex1.Length > 0)
                            {
                                IHDOrderNoAndOrderSubNo clsOrderIndex = new IHDOrderNoAndOrderSubNo();
                                clsOrderIndex.strPatientId = clsActInfoindex.strObjectID;
                                clsOrderIndex.nVisitId = clsActInfoindex.nVisitID;
                                // strIndex1 holds "orderNo|subNo". For example, "12|3" gives order
                                // 12, sub-number 3. An entry without "|" makes Substring throw,
                                // and the surrounding catch drops that entry so the remaining
                                // entries still go through.
                                clsOrderIndex.nOrderNo = Convert.ToInt16(strIndex1.Substring(0, strIndex1.IndexOf("|")));
                                clsOrderIndex.nOrderSubNo = Convert.ToInt16(strIndex1.Substring(strIndex1.IndexOf("|") + 1));
                                // An empty hospital ID or the local hospital ID routes the entry
                                // to the local query. An entry naming neither the local nor the
                                // remote hospital is not queried at all.
                                if (String.IsNullOrEmpty(clsActInfoindex.strHospitalID) || clsActInfoindex.strHospitalID == IHDWSBase.m_strLocalHospital)
                                {
                                    clsOrderQryLocal.clsListOrderNoAndOrderSubNo.Add(clsOrderIndex);
                                }
                                else if (clsActInfoindex.strHospitalID == IHDWSBase.m_strRemoteHospital)
                                {
                                    // Entries for the remote hospital are queried only if remote
                                    // access is switched on below.
                                    clsOrderQryRemote.clsListOrderNoAndOrderSubNo.Add(clsOrderIndex);
                                }
                            }
                            else
                            {
                                continue;
                            }

                        }
                        catch
                        {

                        }

                    }
                    //查询本地数据库
                    if (clsOrderQryLocal.clsListOrderNoAndOrderSubNo.Count > 0)
                    {
                        // The local results are written straight into the caller's clsListOrder
                        // through the ref parameter.
                        OrdersDAO ihdOrdersDAO = new OrdersDAO(session);
                        OrdersRules clsOrdersRules = new OrdersRules(ihdOrdersDAO);
                        clsOrdersRules.SetValidate(new OrdersValidate());
                        iCount = clsOrdersRules.SearchOrderList(clsOrderQryLocal, ref clsListOrder);
                    }
                    else
                    {
                        // iCount is set to 0 when there are no local keys, so the total below
                        // reflects only the remote count in that case.
                        iCount = 0;
                    }
                    IHDOrderList clsOrderList;
                    int iRemoteCount = 0;
                    // Remote access is enabled only when the setting equals "TRUE" in any letter
                    // case. Otherwise remote entries are ignored and add nothing to the count.
                    if (IHDWSBase.m_strRemoteAccess.ToUpper() == "TRUE")
                    {
                        //查询远程数据库
                        if (clsOrderQryRemote.clsListOrderNoAndOrderSubNo.Count > 0)
                        {
                            // The second database session is opened only when there is at least
                            // one remote key to look up.
                            drsession = NHibernateDatabaseFactory.GetISession(IHDWSConst.strDBtwo);
                            OrdersDAO drordersDAO = new OrdersDAO(drsession);
                            OrdersRules clsDROrdersRules = new OrdersRules(drordersDAO);
                            clsDROrdersRules.SetValidate(new OrdersValidate());
                            clsOrderList = new IHDOrderList();
                            iRemoteCount = clsDROrdersRules.SearchOrderList(clsOrderQryRemote, ref clsOrderList);
                            // Remote orders are appended after the local ones in the same output
                            // list.
                            clsListOrder.AddRange(clsOrderList);
                        }
                        else
                        {
                            iRemoteCount = 0;
                        }
                        // The total is local plus remote. For example, 2 local and 3 remote give
                        // 5.
                        iCount += iRemoteCount;
                    }

                }
                //如果查询到，设置正常返回
                if (iCount > 0)
                {
                    // Success requires at least one order from either database. If none is found,
                    // 1 is returned, and an empty input list also returns 1.
                    iRetVal = 0;
                }
                //写上一次调用耗时
                StopSW("IHDAct.IHDWSActIndex.GetOrderByActIndex");
                return iRetVal;
            }
            catch (Exception e)
            {
                //如果有异常，把异常写入到日志文件里
                AddErrorLog(e);
                // The rethrown exception takes the failing method's signature as its message and
                // keeps the original exception as its inner exception.
                throw new Exception(e.TargetSite.ToString(), e);

            }
            finally
            {
                //如果登录的数据库有连接，关闭连接
                session.Disconnect();
                // The remote session is disconnected only if it was opened.
                if (drsession != null)
                    drsession.Disconnect();
            }

        }

        // 巡视卡医嘱，治疗卡
        public int SearchPatrolCardList(IHDOrderLabelQry clsOrderLabelQry, ref IHDOrderLabelInfoList listOrderLabelInfo)
        {
            // 调用DAO接口
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                this.StartSW();
                // Returns 0 when at least one card row is found and 1 when none is.
                int nRetVal = 1;
                // 由业务逻辑层对象中的方法实现
                DoctorOrderDAO docOrderDAO = new DoctorOrderDAO(session);
                DoctorOrderRules clsDocOrderRules = new DoctorOrderRules(docOrderDAO);
                clsDocOrderRules.SetValidate(new DoctorOrderValidate());
                // Clearing the session evicts all entities it has already loaded, so the query
                // reads current database state instead of cached objects.
                session.Clear();
                int nCount = clsDocOrderRules.SearchPatrolCardList(clsOrderLabelQry, ref listOrderLabelInfo);
                if (nCount > 0)
                {
                    nRetVal = 0;
                }

                this.StopSW("IHDClinic.IHDWSExam.SearchPatrolCardList");
                return nRetVal;

            }
            catch (Exception ex)
            {
                this.AddErrorLog(ex);

                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        #endregion
        #region 医嘱套餐

        #region 医嘱套餐

        /// <summary>
        /// 根据医嘱套餐类型，获取个人医嘱套餐ID
        /// </summary>
        /// <param name="strTitle"></param>
        /// <param name="strDbUser"></param>
        /// <param name="strGroupOrderID"></param>
        /// <returns></returns>

        public int GetPersonalGroupOrderID(string strTitle, string strDbUser, ref string strGroupOrderID)
        {
            // 调用DAO接口
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                // The result is passed back through strGroupOrderID. The method returns 0 whenever
                // the lookup does not throw, whether or not an ID was found.
                int nRetVal = 1;
                // 由业务逻辑层对象中的方法实现
                GroupOrderMasterDAO groupOrderMasterDAO = new GroupOrderMasterDAO(session);
                GroupOrderMasterRules groupOrderMasterRules = new GroupOrderMasterRules(groupOrderMasterDAO);
                groupOrderMasterRules.GetPersonalGroupOrderID(strTitle, strDbUser, ref strGroupOrderID);
                nRetVal = 0;

                this.StopSW("IHDClinic.IHDWSExam.GetPersonalGroupOrderID");
                return nRetVal;

            }
            catch (Exception ex)
            {
                this.AddErrorLog(ex);

                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 保存个人医嘱
        /// </summary>
        /// <param name="clsUserOrder"></param>
        /// <param name="clsListGroupOrderItem"></param>
        /// <returns></returns>
        public int InsertUserOrder(IHDUserOrder clsUserOrder, IHDGroupOrderItemList clsListGroupOrderItem)
        {
            // 调用DAO接口
            ISession session = NHibernateDatabaseFactory.GetISession();
            // The master row and all item rows are written in one transaction, so a failure on any
            // item rolls back the master row as well.
            ITransaction transaction = session.BeginTransaction();
            try
            {
                this.StartSW();
                int nRetVal = 1;

                GroupOrderMasterDAO groupOrderMasterDAO = new GroupOrderMasterDAO(session);
                GroupOrderMasterRules groupOrderMasterRules = new GroupOrderMasterRules(groupOrderMasterDAO);
                // The master row is inserted before the items.
                groupOrderMasterRules.InsertUserOrderMaster(clsUserOrder);

                foreach (IHDGroupOrderItem clsGroupOrderItem in clsListGroupOrderItem)
                {
                    groupOrderMasterRules.InsertGroupOrderItem(clsGroupOrderItem);
                }

                transaction.Commit();
                nRetVal = 0;

                this.StopSW("IHDNurse.IHDWSOrderDisp.InsertUserOrder");
                return nRetVal;

            }
            catch (Exception ex)
            {
                this.AddErrorLog(ex);
                // Rollback runs after logging, and the wrapped exception is thrown afterwards.
                transaction.Rollback();

                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 根据医嘱套餐ID，更新医嘱套餐
        /// </summary>
        /// <param name="strGroupOrderID"></param>
        /// <param name="strTitle"></param>
        /// <param name="clsListGroupOrderItem"></param>
        /// <returns></returns>
        public int UpdateUserOrder(string strGroupOrderID, string strTitle, IHDGroupOrderItemList clsListGroupOrderItem)
        {
            // 调用DAO接口
            ISession session = NHibernateDatabaseFactory.GetISession();
            // The title update, the deletion of the old items and the insertion of the new ones
            // share one transaction, so the set is never left half-replaced.
            ITransaction transaction = session.BeginTransaction();
            try
            {
                this.StartSW();
                int nRetVal = 1;

                GroupOrderItemsDAO groupOrderItemsDAO = new GroupOrderItemsDAO(session);
                GroupOrderItemsRules groupOrderItemsRules = new GroupOrderItemsRules(groupOrderItemsDAO);
                GroupOrderMasterDAO groupOrderMasterDAO = new GroupOrderMasterDAO(session);
                GroupOrderMasterRules groupOrderMasterRules = new GroupOrderMasterRules(groupOrderMasterDAO);

                int nRecord = groupOrderMasterRules.UpdateUserOrderTitle(strGroupOrderID, strTitle);
                // Zero updated rows means no set has this ID. The exception rolls back the
                // transaction before any item is touched.
                if (nRecord == 0)
                    throw new Exception("找不到对应记录，更新医嘱套餐名称失败");

                // Updating replaces every item: all existing items are deleted and the supplied
                // list is inserted. An empty list leaves the set with a title and no items.
                groupOrderItemsRules.DeleteGroupOrderItem(strGroupOrderID);
                foreach (IHDGroupOrderItem clsGroupOrderItem in clsListGroupOrderItem)
                {
                    groupOrderMasterRules.InsertGroupOrderItem(clsGroupOrderItem);
                }

                transaction.Commit();
                nRetVal = 0;

                this.StopSW("IHDNurse.IHDWSOrderDisp.UpdateUserOrder");
                return nRetVal;

            }
            catch (Exception ex)
            {
                this.AddErrorLog(ex);
                transaction.Rollback();

                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 根据医嘱套餐ID，删除医嘱
        /// </summary>
        /// <param name="strGroupOrderID"></param>
        /// <returns></returns>
        public int DeleteUserOrder(string strGroupOrderID)
        {
            // 调用DAO接口
            ISession session = NHibernateDatabaseFactory.GetISession();
            ITransaction transaction = session.BeginTransaction();
            try
            {
                this.StartSW();
                int nRetVal = 1;

                GroupOrderItemsDAO groupOrderItemsDAO = new GroupOrderItemsDAO(session);
                GroupOrderItemsRules groupOrderItemsRules = new GroupOrderItemsRules(groupOrderItemsDAO);
                GroupOrderMasterDAO groupOrderMasterDAO = new GroupOrderMasterDAO(session);
                GroupOrderMasterRules groupOrderMasterRules = new GroupOrderMasterRules(groupOrderMasterDAO);

                // The master row and its items are deleted together in one transaction, so neither
                // deletion persists unless both succeed.
                groupOrderMasterRules.DeleteUserOrderMaster(strGroupOrderID);
                groupOrderItemsRules.DeleteGroupOrderItem(strGroupOrderID);

                transaction.Commit();
                nRetVal = 0;

                this.StopSW("IHDNurse.IHDWSOrderDisp.DeleteUserOrder");
                return nRetVal;

            }
            catch (Exception ex)
            {
                this.AddErrorLog(ex);

                transaction.Rollback();
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 根据医嘱提供者获取医嘱套餐列表
        /// </summary>
        /// <param name="strDBUser"></param>
        /// <param name="clsListUserOrder"></param>
        /// <returns></returns>
        public int GetUserOrderList(string strDBUser, ref IHDUserOrderList clsListUserOrder)
        {
            // 调用DAO接口
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRetVal = 1;

                GroupOrderMasterDAO groupOrderMasterDAO = new GroupOrderMasterDAO(session);
                GroupOrderMasterRules groupOrderMasterRules = new GroupOrderMasterRules(groupOrderMasterDAO);
                groupOrderMasterRules.GetUserOrderList(strDBUser, ref clsListUserOrder);
                // Returns 0 whenever the lookup does not throw, including when the list comes back
                // empty. Results arrive through the ref parameter.
                nRetVal = 0;

                this.StopSW("IHDNurse.IHDWSOrderDisp.GetUserOrderList");

                return nRetVal;
            }
            catch (Exception ex)
            {
                this.AddErrorLog(ex);

                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        #endregion
        #endregion
        public int SearchInsuranceInfo(IHDInsuranceQuery ihdparamIn, ref IHDInsuranceResult ihdparamOut)
        {
            // 调用DAO接口
            ISession session = NHibernateDatabaseFactory.GetISession();

            // The using block disposes the transaction after the finally block has disconnected
            // the session.
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRetVal;

                    // 由业务逻辑层对象中的方法实现
                    DoctorOrderDAO docOrderDAO = new DoctorOrderDAO(session);
                    DoctorOrderRules clsDocOrderRules = new DoctorOrderRules(docOrderDAO);
                    clsDocOrderRules.SetValidate(new DoctorOrderValidate());

                    clsDocOrderRules.SearchInsuranceInfo(ihdparamIn, ref ihdparamOut);
                    nRetVal = 0;

                    // The lookup runs in a transaction that is committed on success and rolled
                    // back on an exception.
                    transaction.Commit();


                    this.StopSW("OutpService.DiagTreatAdminServer.SearchInsuranceInfo");
                    return nRetVal;

                }
                catch (Exception ex)
                {
                    // Unlike the other methods in this class, the rollback here runs before the
                    // error is logged.
                    transaction.Rollback();
                    this.AddErrorLog(ex);

                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 得到所有病人的饮食医嘱
        /// </summary>
        /// <param name="strWardCode">病区代码</param>
        /// <param name="clsListNurseMealList">病人的饮食医嘱列表</param>
        /// <returns></returns>
        public int GetAllPatientMeal(string strWardCode, ref IHDNurseMealList clsListNurseMealList)
        {
            // 调用DAO接口
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                this.StartSW();
                int nRetVal = 1;

                // 由业务逻辑层对象中的方法实现
                IHDNurseMealListDAO ihdNurseMealDAO = new IHDNurseMealListDAO(session);
                IHDNurseMealListRules clsMealRules = new IHDNurseMealListRules(ihdNurseMealDAO);
                clsMealRules.SetValidate(new IHDNurseMealListValidate());

                // Meal orders for the given ward are returned through the ref list. The method
                // returns 0 when at least one is found and 1 when none are.
                int nCount = clsMealRules.GetAllPatientMeal(strWardCode, ref clsListNurseMealList);
                if (nCount > 0)
                {
                    nRetVal = 0;
                }

                this.StopSW("IHDClinic.IHDWSExam.clsListNurseMealList");
                return nRetVal;

            }
            catch (Exception ex)
            {
                this.AddErrorLog(ex);

                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
    }
}
