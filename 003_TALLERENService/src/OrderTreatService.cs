/*
 * Implements the order-handling service calls over NHibernate, covering doctor orders, execution
 * orders and their costs, group orders, order sheet images, reminders and activity indexes. Each
 * call opens its own session, builds the rules objects it needs over DAOs bound to that session
 * and attaches a validator before use. Calls that change several tables open one transaction,
 * commit after the last step and roll back on any exception. Every call logs a failure, rethrows
 * it wrapped with its original as inner exception, and disconnects the session in finally. Most
 * calls return 0 for success and 1 otherwise.
 */
using System;
using System.Collections.Generic;
using TALLEREN.IService;
using TALLEREN.DataModel;
using DataDeal;
using DataDeal.IHDOrdersTreat;
using DataDeal.IHDPatInfo;
using DataDeal.IHDADT;
using NHibernate;
using DataDeal.IHDClinicExam;
using DataDeal.IHDConfigAdmin;
using DataDeal.IHDRemindInfo;
using DataDeal.IHDDoctorOrderPrice;
using SearchListRules = DataDeal.IHDDoctorOrderPrice.SearchListRules;
using SearchListDAO = DataDeal.IHDDoctorOrderPrice.SearchListDAO;
using SearchListValidate = DataDeal.IHDDoctorOrderPrice.SearchListValidate;
using System.Data.SqlClient;
using TALLEREN.Service.ActIndex;
using DataDeal.IHDPatOperation;
using TALLEREN.ActCommon;

namespace TALLEREN.Service
{
    public partial class OrderTreatService: IHDWSBase, IOrderTreatService
    {
        #region IHDOrderService WebClient 成员

        /// <summary>
        /// Links each group order ID to the database user, one call per ID, with no transaction, so
        /// items handled before a failing one are not rolled back here. Returns 0 when at least one
        /// ID was processed and 1 for an empty list; for example three IDs give nSucCount 3 and a
        /// result of 0.
        /// </summary>
        public int AddUserGroupOrderList(string strDBUser, List<string> lstGroupOrderID)
        {
            // The session is taken before the try so that the finally block can disconnect it on
            // every path through the try.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;

                IGroupOrderMasterRules clsGroupOrderMasterRules = new GroupOrderMasterRules(new GroupOrderMasterDAO(session));
                clsGroupOrderMasterRules.SetValidate(new GroupOrderMasterValidate());
                int nSucCount = 0;
                foreach (string strGroupOrderID in lstGroupOrderID)
                {
                    clsGroupOrderMasterRules.AddUserGroupOrder(strDBUser, strGroupOrderID);
                    nSucCount++;
                }

                if (nSucCount > 0)
                {
                    nRet = 0;
                }

                StopSW("IHDClinic.IHDWSExam.GetPatExamList");

                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                // The rethrown exception carries the throwing method's signature as its message
                // and keeps the original exception as InnerException for callers that need the
                // detail.
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                // Runs on success and on failure, releasing the session's database connection
                // after each call.
                session.Disconnect();
            }
        }
        /// <summary>
        /// 取消转抄医嘱
        /// </summary>
        /// <param name="clsListDocOrder"></param>
        /// <param name="clsListOrder"></param>
        /// <param name="bIsNewOrder"></param>
        /// <param name="clsListActIndexTemp"></param>
        /// <param name="clsListActIndex"></param>
        /// <returns></returns>
        public int CancelTranscribeDocOrders(IHDDocOrderList clsListDocOrder
                                             , IHDOrderList clsListOrder
                                             , bool bIsNewOrder
                                             , IHDActIndexTempList clsListActIndexTemp
                                             , ref IHDActIndexInfoList clsListActIndex)
        {
            // Every rules object below is built over a DAO on this one session, so all of their
            // work joins the transaction begun next.
            ISession session = NHibernateDatabaseFactory.GetISession();
            /// 医嘱规则类
            IDoctorOrderRules clsDoctorOrderRules = new DoctorOrderRules(new DoctorOrderDAO(session));
            clsDoctorOrderRules.SetValidate(new DoctorOrderValidate());
            /// 医嘱费用类
            ordersCostsRules clsOrdersCostsRules = new ordersCostsRules(new OrdersCostsDAO(session));
            clsOrdersCostsRules.SetValidate(new OrdersCostsValidate());
            IRemindRules clsRemindRules = new RemindRules(new RemindDAO(session));
            clsRemindRules.SetValidate(new RemindValidate());
            /// 医嘱执行类
            OrdersRules clsOrdersRules = new OrdersRules(new OrdersDAO(session));
            clsOrdersRules.SetValidate(new OrdersValidate());
            // Everything from here to Commit is one unit; any exception in the doctor orders,
            // execution orders, costs, reminders or index writes rolls back all of it.
            ITransaction tx = session.BeginTransaction();
            try
            {
                StartSW();
                int nRet = 1;

                // All passed doctor orders are deleted before any is inserted again, so the stored
                // rows are replaced by the caller's versions. With two orders this runs delete,
                // delete, insert, insert.
                foreach (IHDDocOrder docOrder in clsListDocOrder)
                {
                    clsDoctorOrderRules.DeleteDoctorOrder(docOrder);
                }

                foreach (IHDDocOrder docOrder in clsListDocOrder)
                {
                    clsDoctorOrderRules.InsertDoctorOrder(docOrder);
                }

                // A new order loses its execution order rows and its cost rows. Otherwise the
                // orders go to UpdateOrderListRun on this same session, so that update is also
                // part of the transaction.
                if (bIsNewOrder)
                {
                    foreach(IHDOrder order in clsListOrder)
                    {
                        clsOrdersRules.DeleteOrder(order);
                        // 删除费用
                        IHDOrderCost clsOrderCost = new IHDOrderCost();
                        clsOrderCost.strPatientID = order.strPatientID;
                        clsOrderCost.nVisitID = order.nVisitID;
                        clsOrderCost.nOrderNo = order.nOrderNo;
                        clsOrderCost.nOrderSubNo = order.nOrderSubNo;
                        clsOrdersCostsRules.DeleteOrderCost(clsOrderCost);
                    }
                }
                else
                {
                    UpdateOrderListRun(session, clsListOrder);
                }
                 
                
                // With an empty index list no reminder is touched, but WriteActIndex is still
                // called further down.
                if (clsListActIndexTemp.Count > 0)
                {
                    // The operator of the first entry picks the branch for the whole list; entries
                    // after it are not checked for their own operator.
                    if (clsListActIndexTemp[0].eActOperatorId == IHDEnumActOperatorID.Consult
                       || clsListActIndexTemp[0].eActOperatorId == IHDEnumActOperatorID.ConsultNoTime)
                    {
                        IHDRemindList clsListRemind = new IHDRemindList();
                        foreach (IHDActIndexTemp clsActIndexTemp in clsListActIndexTemp)
                        {
                            // An entry without patient ID, visit ID or strQryIndex2 adds no key to
                            // the deletion list. It still gets a new reminder in the insert loop
                            // below.
                            if (string.IsNullOrEmpty(clsActIndexTemp.strObjectId)
                                || clsActIndexTemp.nVisitID == null
                                || string.IsNullOrEmpty(clsActIndexTemp.strQryIndex2))
                            {
                                continue;
                            }
                            IHDRemind clsRemind = new IHDRemind();
                            clsRemind.strPatientID = clsActIndexTemp.strObjectId;
                            clsRemind.nVisitID = clsActIndexTemp.nVisitID;
                            clsRemind.strRemindIndex = clsActIndexTemp.strQryIndex2;
                            clsListRemind.Add(clsRemind);
                        }
                        // DeleteRemindList is called only when at least one key was collected.
                        if (clsListRemind.Count > 0)
                        {
                            clsRemindRules.DeleteRemindList(clsListRemind);
                        }

                        // Each entry, including any skipped above, gets a new DocConsult reminder.
                        // It is indexed by strIndex1 rather than strQryIndex2, is timed at the
                        // entry's last modify time and is addressed to the user in strIndex3.
                        foreach (IHDActIndexTemp clsActIndexTemp in clsListActIndexTemp)
                        {
                            IHDRemind clsRemind = new IHDRemind();
                            clsRemind.eRemindType = IHDEnumRemindType.DocConsult;
                            clsRemind.nVisitID = clsActIndexTemp.nVisitID;
                            clsRemind.strPatientID = clsActIndexTemp.strObjectId;
                            // The text has no separator between the description and the time. With
                            // title "A", description "B" and subject "C" it reads "A，B" followed
                            // by the time, then "，C".
                            clsRemind.strRemindDepict = clsActIndexTemp.strActTitle + "，" + clsActIndexTemp.strActDepict
                                + clsActIndexTemp.dtAcLastModifyTime.ToString() + "，" + clsActIndexTemp.strSubject;
                            clsRemind.strRemindIndex = clsActIndexTemp.strIndex1;
                            clsRemind.dtRemindDateTime = clsActIndexTemp.dtAcLastModifyTime;
                            clsRemind.nDeleteFlag = 0;
                            clsRemind.strRemindUserName = clsActIndexTemp.strIndex3;
                            Int64 lRemindID = 0;
                            // A fresh ID is fetched for each reminder before it is inserted, so
                            // every insert makes one ID request.
                            clsRemindRules.FetchNewRemindID(ref lRemindID);
                            clsRemind.lRemindID = lRemindID;
                            clsRemindRules.InsertRemind(clsRemind);
                        }
                    }

                    // The answer branch clears old reminders by the same keys as the consult
                    // branch. It then writes RequestDocAnswerFeedBack reminders instead of
                    // DocConsult ones.
                    if (clsListActIndexTemp[0].eActOperatorId == IHDEnumActOperatorID.ConsultAnswer
                        || clsListActIndexTemp[0].eActOperatorId == IHDEnumActOperatorID.ConsultAnswerNoTime)
                    {
                        IHDRemindList clsListRemind = new IHDRemindList();
                        foreach (IHDActIndexTemp clsActIndexTemp in clsListActIndexTemp)
                        {
                            if (string.IsNullOrEmpty(clsActIndexTemp.strObjectId)
                                || clsActIndexTemp.nVisitID == null
                                || string.IsNullOrEmpty(clsActIndexTemp.strQryIndex2))
                            {
                                continue;
                            }
                            IHDRemind clsRemind = new IHDRemind();
                            clsRemind.strPatientID = clsActIndexTemp.strObjectId;
                            clsRemind.nVisitID = clsActIndexTemp.nVisitID;
                            clsRemind.strRemindIndex = clsActIndexTemp.strQryIndex2;
                            clsListRemind.Add(clsRemind);
                        }
                        if (clsListRemind.Count > 0)
                        {
                            clsRemindRules.DeleteRemindList(clsListRemind);
                        }
                        foreach (IHDActIndexTemp clsActIndexTemp in clsListActIndexTemp)
                        {
                            // Entries with no user in strIndex3 get no feedback reminder, although
                            // their old reminder may already have been deleted above.
                            if (string.IsNullOrEmpty(clsActIndexTemp.strIndex3))
                            {
                                continue;
                            }
                            IHDRemind clsRemind = new IHDRemind();
                            clsRemind.eRemindType = IHDEnumRemindType.RequestDocAnswerFeedBack;
                            clsRemind.nVisitID = clsActIndexTemp.nVisitID;
                            clsRemind.strPatientID = clsActIndexTemp.strObjectId;
                            // Unlike the consult text, a separator stands before the time. Title
                            // "A", description "B" and subject "C" give "A，B，" followed by the
                            // time, then "，C".
                            clsRemind.strRemindDepict = clsActIndexTemp.strActTitle + "，" + clsActIndexTemp.strActDepict
                                + "，" + clsActIndexTemp.dtAcLastModifyTime.ToString()
                                + "，" + clsActIndexTemp.strSubject;
                            clsRemind.strRemindIndex = clsActIndexTemp.strIndex1;
                            clsRemind.dtRemindDateTime = clsActIndexTemp.dtAcLastModifyTime;
                            clsRemind.nDeleteFlag = 0;
                            clsRemind.strRemindUserName = clsActIndexTemp.strIndex3;
                            Int64 lRemindID = 0;
                            clsRemindRules.FetchNewRemindID(ref lRemindID);
                            clsRemind.lRemindID = lRemindID;
                            clsRemindRules.InsertRemind(clsRemind);
                        }
                    }
                }

                // The index entries are written after the reminders and before Commit. An
                // exception from this call rolls back the order and reminder changes as well.
                ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);


                nRet = 0;

                StopSW("IHDClinic.IHDWSExam.GetPatExamList");

                // The commit runs only after every step above has succeeded, so a result of 0
                // means the whole cancellation was stored.
                tx.Commit();

                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                tx.Rollback();
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// Deletes each doctor order in turn without a transaction. Returns 0 once the loop ends,
        /// which includes an empty list, and throws on any failure.
        /// </summary>
        public int DeleteDoctorOrderList(IHDDocOrderList clsListDocOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;

                IDoctorOrderRules clsDoctorOrderRules = new DoctorOrderRules(new DoctorOrderDAO(session));
                clsDoctorOrderRules.SetValidate(new DoctorOrderValidate());
                foreach (IHDDocOrder clsDocOrder in clsListDocOrder)
                {
                    clsDoctorOrderRules.DeleteDoctorOrder(clsDocOrder);
                }
                nRet = 0;

                StopSW("IHDClinic.IHDWSExam.GetPatExamList");

                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// Removes a group order's master row and then its item rows inside one transaction, so
        /// either both deletions are kept or neither is.
        /// </summary>
        public int DeleteGroupOrder(string strGroupOrderID)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            ITransaction tx = session.BeginTransaction();
            try
            {
                StartSW();
                // nRet is set to 0 once both deletes succeed.
                int nRet = 1;
                GroupOrderMasterRules clsGroupOrderMasterRules = new GroupOrderMasterRules(new GroupOrderMasterDAO(session));
                clsGroupOrderMasterRules.SetValidate(new GroupOrderMasterValidate());
                GroupOrderItemsRules clsGroupOrderItemsRules = new GroupOrderItemsRules(new GroupOrderItemsDAO(session));
                clsGroupOrderItemsRules.SetValidate(new GroupOrderItemsValidate());

                // The master and its items are both selected only by strGroupOrderID.
                clsGroupOrderMasterRules.DeleteGroupOrder(strGroupOrderID);
                clsGroupOrderItemsRules.DeleteGroupOrderItem(strGroupOrderID);

                StopSW("IHDClinic.IHDWSExam.DeleteGroupOrder");
                nRet = 0;
                tx.Commit();

                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                tx.Rollback();
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// Performs a single delete selected by the query object inside a transaction. Returns 0
        /// after the commit; any failure is rolled back and rethrown.
        /// </summary>
        public int DeleteHuanyaoRec(IHDHuanyaoRecQry clsHuanyaoRecQry)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            ITransaction tx = session.BeginTransaction();
            try
            {
                StartSW();
                int nRet = 1;
                HuanyaoRecRules clsHuanyaoRecRules = new HuanyaoRecRules(new HuanyaoRecDAO(session));
                clsHuanyaoRecRules.SetValidate(new HuanyaoRecValidate());

                clsHuanyaoRecRules.DeleteHuanyaoRec(clsHuanyaoRecQry);

                StopSW("IHDClinic.IHDWSExam.DeleteHuanyaoRec");
                nRet = 0;
                tx.Commit();

                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                tx.Rollback();
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// Deletes each execution order together with its cost rows in one transaction, so a
        /// failure on any order also restores every order deleted before it.
        /// </summary>
        public int DeleteOrderList(IHDOrderList clsListOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            ITransaction tx = session.BeginTransaction();
            try
            {
                StartSW();
                int nRet = 1;

                OrdersRules clsOrdersRules = new OrdersRules(new OrdersDAO(session));
                clsOrdersRules.SetValidate(new OrdersValidate());

                ordersCostsRules clsOrdersCostsRules = new ordersCostsRules(new OrdersCostsDAO(session));
                clsOrdersCostsRules.SetValidate(new OrdersCostsValidate());

                foreach (IHDOrder clsOrder in clsListOrder)
                {
                    clsOrdersRules.DeleteOrder(clsOrder);

                    // 删除费用
                    IHDOrderCost clsOrderCost = new IHDOrderCost();
                    clsOrderCost.strPatientID = clsOrder.strPatientID;
                    clsOrderCost.nVisitID = clsOrder.nVisitID;
                    clsOrderCost.nOrderNo = clsOrder.nOrderNo;
                    clsOrderCost.nOrderSubNo = clsOrder.nOrderSubNo;
                    // The costs are matched by the same four keys as the order. This uses
                    // DeleteOrderCosts, while CancelTranscribeDocOrders calls DeleteOrderCost.
                    clsOrdersCostsRules.DeleteOrderCosts(clsOrderCost);
                }
                
                // Success returns 0, as the other delete methods do, including for an empty list.
                nRet = 0;
                tx.Commit();

                StopSW("IHDClinic.IHDWSExam.DeleteOrderList");
                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                tx.Rollback();
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// Deletes the order sheet images matched by the query object inside a transaction. Returns
        /// 0 after the commit.
        /// </summary>
        public int DeleteOrdersSheetImage(IHDOrderSheetImageQry clsOrderSheetImageQry)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            ITransaction tx = session.BeginTransaction();
            try
            {
                StartSW();
                int nRet = 1;

                OrderSheetImageRules clsOrderSheetImageRules = new OrderSheetImageRules(new OrderSheetImageDAO(session));
                clsOrderSheetImageRules.SetValidate(new OrderSheetImageValidate());

                clsOrderSheetImageRules.DeleteOrdersSheetImage(clsOrderSheetImageQry);
                StopSW("IHDClinic.IHDWSExam.DeleteOrdersSheetImage");
                nRet = 0;
                tx.Commit();

                return nRet;

            }
            catch (Exception e)
            {
                AddErrorLog(e);
                tx.Rollback();
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }

        }

        /// <summary>
        /// Unlinks each group order ID from the database user, with no transaction. The result is
        /// set to 0 after the loop, so any run without an exception returns 0, including an empty
        /// list.
        /// </summary>
        public int DeleteUserGroupOrderList(string strDBUser, List<string> lstGroupOrderID)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;

                IGroupOrderMasterRules clsGroupOrderMasterRules = new GroupOrderMasterRules(new GroupOrderMasterDAO(session));
                clsGroupOrderMasterRules.SetValidate(new GroupOrderMasterValidate());

                foreach (string strGroupOrderID in lstGroupOrderID)
                {
                    clsGroupOrderMasterRules.DeleteUserGroupOrder(strDBUser, strGroupOrderID);
                    nRet++;
               }
                nRet = 0;

                StopSW("IHDClinic.IHDWSExam.DeleteUserGroupOrder");

                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }



        /// <summary>
        /// 医生保存已执行医嘱
        /// </summary>
        /// <param name="clsListOrder"></param>
        /// <param name="clsListPatConditionNursingClass"></param>
        /// <param name="clsListActIndexTemp"></param>
        /// <param name="clsListActIndex"></param>
        /// <returns></returns>
        public int DoctorSaveExecutedOrders(IHDOrderList clsListOrder
                                            , IHDPatConditionNursingClassList clsListPatConditionNursingClass
                                            , IHDActIndexTempList clsListActIndexTemp
                                            , ref IHDActIndexInfoList clsListActIndex)
        {
            // The order updates, the patient condition and nursing changes, the ADT log rows and
            // the index writes all share this session and transaction. A missing in-hospital
            // patient therefore undoes the order updates too.
            ISession session = NHibernateDatabaseFactory.GetISession();
            ITransaction tx = session.BeginTransaction();
            try
            {
                StartSW();
                int nRet = 1;

                PatsInHospitalRules clsPatsInHospitalRules = new PatsInHospitalRules(new PatsInHospitalDAO(session));
                clsPatsInHospitalRules.SetValidate(new PatsInHospitalValidate());
                AdtLogRules clsAdtLogRules = new AdtLogRules(new AdtLogDAO(session));
                clsAdtLogRules.SetValidate(new AdtLogValidate());

                // Executed orders are updated first, through the same helper that
                // CancelTranscribeDocOrders uses for orders that are not new.
                UpdateOrderListRun(session, clsListOrder);

                foreach (IHDPatConditionNursingClass clsPatConditionNursing in clsListPatConditionNursingClass)
                {
                    // Entries without a patient ID are skipped entirely, with no lookup, update or
                    // log.
                    if (string.IsNullOrEmpty(clsPatConditionNursing.strPatientID))
                    {
                        continue;
                    }

                    // Both conditions start as Unknown. If the entry gives neither a condition nor
                    // a nursing class, nothing is looked up and no log is written.
                    IHDEnumPatientStatus? ePreviousPatCondition = IHDEnumPatientStatus.Unknown;
                    IHDEnumPatientStatus? eNewPatCondition = IHDEnumPatientStatus.Unknown;
                    IHDInPatBasicInfo clsInPatBasicInfo = new IHDInPatBasicInfo();
                    if (clsPatConditionNursing.ePatCondition != null
                        || clsPatConditionNursing.eNursingClass != null)
                    {
                        IHDInPatQry clsQry = new IHDInPatQry();
                        clsQry.strPatientID = clsPatConditionNursing.strPatientID;
                        // A result of 0 or less means no in-hospital record was found. The
                        // IHDWSException raised here is caught below, rolled back and rethrown
                        // wrapped like any other error.
                        nRet = clsPatsInHospitalRules.GetInPatBasicInfo(clsQry, ref clsInPatBasicInfo);
                        if (nRet <= 0)
                            throw new IHDWSException(clsPatConditionNursing.strPatientID + "病人不是在院病人");
                        ePreviousPatCondition = clsInPatBasicInfo.ePatCondition;
                        eNewPatCondition = clsPatConditionNursing.ePatCondition;

                        // Only the fields the caller set overwrite the stored record; a null
                        // condition or nursing class keeps the stored value.
                        if (clsPatConditionNursing.ePatCondition != null)
                        {
                            clsInPatBasicInfo.ePatCondition = clsPatConditionNursing.ePatCondition;
                        }

                        if (clsPatConditionNursing.eNursingClass != null)
                        {
                            clsInPatBasicInfo.eNursingClass = clsPatConditionNursing.eNursingClass;
                        }

                        // The same not-in-hospital message is raised when the update reports 0 or
                        // fewer rows.
                        nRet = clsPatsInHospitalRules.UpdateInPatBasicInfo(clsInPatBasicInfo);
                        if (nRet <= 0)
                            throw new IHDWSException(clsPatConditionNursing.strPatientID + "病人不是在院病人");
                    }

                    // A log is considered only when a new condition was given and it differs from
                    // the stored one. A change of nursing class alone updates the record but
                    // writes no log.
                    if (clsPatConditionNursing.ePatCondition != null)
                    {
                        if (ePreviousPatCondition != eNewPatCondition)
                        {
                            // Leaving a critical state writes one row, with the log time taken
                            // from the entry and the ward and department from the stored record.
                            // Stored CriticallyIll maps to StatusCompositeToDanger and stored
                            // Dangerous maps to StatusDangerToComposite.
                            if (ePreviousPatCondition == IHDEnumPatientStatus.CriticallyIll
                                || ePreviousPatCondition == IHDEnumPatientStatus.Dangerous)
                            {
                                /// 插入病情转危险记录
                                IHDPatAdtLog clsPatADTLog = new IHDPatAdtLog();
                                clsPatADTLog.strPatientID = clsInPatBasicInfo.strPatientID;
                                clsPatADTLog.nVisitID = clsInPatBasicInfo.nVisitID;
                                clsPatADTLog.dtLogDateTime = clsPatConditionNursing.dtLogDateTime;
                                clsPatADTLog.strWardCode = clsInPatBasicInfo.strWardCode;
                                clsPatADTLog.strDeptCode = clsInPatBasicInfo.strDeptCode;
                                switch (ePreviousPatCondition)
                                {
                                    case IHDEnumPatientStatus.CriticallyIll:
                                        clsPatADTLog.eAction = IHDEnumPatStatusChg.StatusCompositeToDanger;
                                        break;
                                    case IHDEnumPatientStatus.Dangerous:
                                        clsPatADTLog.eAction = IHDEnumPatStatusChg.StatusDangerToComposite;
                                        break;
                                }

                                clsAdtLogRules.InsertPatAdtLog(clsPatADTLog);
                            }
                            // Entering a critical state writes a second, separate row. For
                            // example, stored Dangerous with new CriticallyIll writes
                            // StatusDangerToComposite and then StatusTransToComposite. Stored
                            // Unknown with new Dangerous writes only StatusTransToDanger.
                            if (eNewPatCondition == IHDEnumPatientStatus.CriticallyIll
                                || eNewPatCondition == IHDEnumPatientStatus.Dangerous)
                            {
                                /// 插入病情转危险记录
                                IHDPatAdtLog clsPatADTLog = new IHDPatAdtLog();
                                clsPatADTLog.strPatientID = clsInPatBasicInfo.strPatientID;
                                clsPatADTLog.nVisitID = clsInPatBasicInfo.nVisitID;
                                clsPatADTLog.dtLogDateTime = clsPatConditionNursing.dtLogDateTime;
                                clsPatADTLog.strWardCode = clsInPatBasicInfo.strWardCode;
                                clsPatADTLog.strDeptCode = clsInPatBasicInfo.strDeptCode;
                                switch (eNewPatCondition)
                                {
                                    case IHDEnumPatientStatus.CriticallyIll:
                                        clsPatADTLog.eAction = IHDEnumPatStatusChg.StatusTransToComposite;
                                        break;
                                    case IHDEnumPatientStatus.Dangerous:
                                        clsPatADTLog.eAction = IHDEnumPatStatusChg.StatusTransToDanger;
                                        break;
                                }

                                clsAdtLogRules.InsertPatAdtLog(clsPatADTLog);
                            }
                        }
                    }
                }

                #region 写索引

                // The index entries are written inside the transaction, after all patient updates
                // and logs.
                ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);

                #endregion

                nRet = 0;

                StopSW("IHDClinic.IHDWSExam.DeleteOrderList");

                tx.Commit();

                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                tx.Rollback();
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// Checks the queries in order and stops at the first one whose doctor order does not
        /// exist, putting that query in exceptOrder. bExists and the count come from the last query
        /// checked. Example: with three queries where the second is missing, the loop breaks with
        /// exceptOrder set to the second and bExists false. The result is 0 only if that last call
        /// returned a count above 0. An empty list leaves bExists and exceptOrder unchanged and
        /// returns 1.
        /// </summary>
        public int ExistDocOrder(IHDExistOrderQryList clsListExistDocOrderQry, ref bool bExists, ref IHDExistOrderQry exceptOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;
                int nCount = 0;

                IDoctorOrderRules clsDoctorOrderRules = new DoctorOrderRules(new DoctorOrderDAO(session));
                clsDoctorOrderRules.SetValidate(new DoctorOrderValidate());
                foreach(IHDExistOrderQry existOrderQry in clsListExistDocOrderQry)
                {
                    nCount = clsDoctorOrderRules.ExistDocOrder(existOrderQry, ref bExists);
                    if (!bExists)
                    {
                        exceptOrder = existOrderQry;
                        break;
                    }
                }


                if (nCount > 0)
                {
                    nRet = 0;
                }

                StopSW("IHDClinic.IHDWSExam.ExistDocOrder");

                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// Works like ExistDocOrder for execution orders, stopping at the first query that is not
        /// found. It does not report which query failed. bExists and the 0-or-1 result both reflect
        /// only the last query checked.
        /// </summary>
        public int ExistOrder(IHDExistOrderQryList clsListExistOrderQry, ref bool bExists)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;
                int nCount = 0;

                OrdersRules clsOrdersRules = new OrdersRules(new OrdersDAO(session));
                clsOrdersRules.SetValidate(new OrdersValidate());
                foreach (IHDExistOrderQry existOrderQry in clsListExistOrderQry)
                {
                    nCount = clsOrdersRules.ExistOrder(existOrderQry, ref bExists);
                    if (!bExists)
                    {
                        break;
                    }
               }

                if (nCount > 0)
                {
                    nRet = 0;
                }

                StopSW("IHDClinic.IHDWSExam.ExistOrder");

                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// Adds nCount new serial numbers to the caller's list, fetching each one with a separate
        /// call. The result is 0 when the list holds any entries afterwards, including entries it
        /// held before. For example, nCount 3 on an empty list adds three numbers and returns 0.
        /// nCount 0 on an empty list returns 1.
        /// </summary>
        public int FetchDocOrdersSerialNos(int nCount, ref List<long> lstDocOrderSerialNo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            
            try
            {
                StartSW();
                int nRet = 1;

                /// 医嘱规则类
                DoctorOrderRules clsDoctorOrderRules = new DoctorOrderRules(new DoctorOrderDAO(session));
                clsDoctorOrderRules.SetValidate(new DoctorOrderValidate());
                for (int i = 0; i < nCount; ++i)
                {
                    Int64 lId = 0;
                    clsDoctorOrderRules.FetchNewDocOrderSerialNo(ref lId);
                    lstDocOrderSerialNo.Add(lId);
                }

                if (lstDocOrderSerialNo.Count > 0)
                {
                    nRet = 0;
                }

                StopSW("IHDClinic.IHDWSExam.DeleteOrdersSheetImage");

                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// Asks the group order rules for a new ID and writes it into the ref argument. Returns 0
        /// when no exception occurs.
        /// </summary>
        public int FetchNewGroupOrderID(ref string strGroupOrderID)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;

                GroupOrderMasterRules clsGroupOrderMasterRules = new GroupOrderMasterRules(new GroupOrderMasterDAO(session));
                clsGroupOrderMasterRules.SetValidate(new GroupOrderMasterValidate());

                clsGroupOrderMasterRules.FetchNewGroupOrderID(ref strGroupOrderID);

                nRet = 0;

                StopSW("IHDClinic.IHDWSExam.FetchNewGroupOrderID");

                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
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
