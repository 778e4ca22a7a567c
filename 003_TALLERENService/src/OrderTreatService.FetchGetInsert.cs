/*
 * Serves order-related lookups and saves as service calls. Each method opens an NHibernate
 * session, builds a data-access object over it, wraps that in a rules object that is given a new
 * validator, makes the rules call or calls it needs, and returns results through ref parameters.
 * The integer return is a status that starts at 1, and each method decides on its own when it
 * becomes 0. Any exception is logged through AddErrorLog and rethrown wrapped in a new Exception,
 * and a finally block disconnects the session on every path. The three Insert methods also run all
 * their saves inside one transaction, which is committed at the end or rolled back on failure.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;
using System.ServiceModel;
using TALLEREN.IService;

using DataDeal;
using IHDOrdersTreat = DataDeal.IHDOrdersTreat;
using IHDMedicalWordTreat = DataDeal.IHDMedicalWordTreat;
using NHibernate;

namespace TALLEREN.Service
{
    /// <summary>
    /// 诊疗数据输出服务
    /// </summary>
    public partial class OrderTreatService : IHDWSBase, IOrderTreatService
    {
        /// <summary>
        /// 获取医嘱序列号
        /// </summary>
        public int FetchOrdersSerialNos(int nCount, ref List<long> lstOrderSerialNo)
        {
            // The session is obtained before the try so the finally block can always reach it. If
            // GetISession itself throws, the exception leaves the method without being logged and
            // without timing starting.
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                // StartSW is paired with the StopSW call at the end of the normal path. When an
                // exception is thrown, StopSW is skipped and only the error log runs.
                StartSW();
                // The status stays 1 unless the list holds at least one serial number after the
                // loop.
                int nRet = 1;
                // The session goes into the DAO, the DAO into the rules object, and the validator
                // is attached before the first rules call. Every method below repeats this
                // layering.
                IHDOrdersTreat.OrdersDAO dao = new IHDOrdersTreat.OrdersDAO(session);
                IHDOrdersTreat.OrdersRules clsOrdersRules = new IHDOrdersTreat.OrdersRules(dao);
                clsOrdersRules.SetValidate(new IHDOrdersTreat.OrdersValidate());
                // Each pass asks the rules object for one new serial number, so nCount 3 appends
                // three values. An nCount of zero or less skips the loop entirely.
                for (int i = 0; i < nCount; i++)
                {
                    // The value is reset to 0 before every fetch, so each call starts from a known
                    // value rather than from the previous serial number.
                    long nOrderSerialNo = 0;
                    clsOrdersRules.FetchNewOrderSerialNo(ref nOrderSerialNo);
                    // New numbers are appended, so any entries already in the caller's list stay
                    // in front of them.
                    lstOrderSerialNo.Add(nOrderSerialNo);
                }
                // The test counts every entry, including ones the caller passed in. A non-empty
                // list with nCount 0 therefore gives 0, and an empty list with nCount 0 gives 1. A
                // null list throws at Add or here and goes through the catch.
                if (lstOrderSerialNo.Count > 0)
                {
                    nRet = 0;
                }
                // The label string is the only thing StopSW receives, and each method passes a
                // literal of its own choosing.
                StopSW("IHDClinic.IHDWSExam.FetchOrdersSerialNos");
                return nRet;

            }

            catch (System.Exception e)
            {
                // The error is logged before the rethrow. The wrapper's message is the text of
                // e.TargetSite, the method that threw, and the original exception is kept as its
                // InnerException.
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                // Disconnect runs on both the success and the exception path, after the return
                // value or the exception has already been decided.
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取药物默认用药时间
        /// </summary>
        public int GetDefautSchedule(string strFreqDesc, ref string strDefautSchedule)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;
                IHDOrdersTreat.OrdersDAO dao = new IHDOrdersTreat.OrdersDAO(session);
                IHDOrdersTreat.OrdersRules clsOrdersRules = new IHDOrdersTreat.OrdersRules(dao);
                clsOrdersRules.SetValidate(new IHDOrdersTreat.OrdersValidate());
                // The frequency description goes in, and the schedule text comes back through the
                // ref string, which the rules call may overwrite.
                clsOrdersRules.GetDefautSchedule(strFreqDesc, ref strDefautSchedule);
                // The status becomes 0 whenever the rules call returns without throwing, whatever
                // text it left in strDefautSchedule.
                nRet = 0;
                StopSW("IHDClinic.IHDWSExam.GetDefautSchedule");
                return nRet;

            }

            catch (System.Exception e)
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
        /// 获取药物默认用药时间（带用法）
        /// </summary>
        public int GetDefautSchedule1(string strFreqDesc, string strAdministration, ref string strDefautSchedule)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;
                IHDOrdersTreat.OrdersDAO dao = new IHDOrdersTreat.OrdersDAO(session);
                IHDOrdersTreat.OrdersRules clsOrdersRules = new IHDOrdersTreat.OrdersRules(dao);
                clsOrdersRules.SetValidate(new IHDOrdersTreat.OrdersValidate());
                // This matches GetDefautSchedule except that the administration string is passed
                // too. That selects the rules overload taking both frequency and administration.
                clsOrdersRules.GetDefautSchedule(strFreqDesc, strAdministration, ref strDefautSchedule);
                // Success here means only that no exception occurred. The caller has to inspect
                // strDefautSchedule to learn what was found.
                nRet = 0;
                StopSW("IHDClinic.IHDWSExam.GetDefautSchedule");
                return nRet;

            }

            catch (System.Exception e)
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
        /// 获取组套ID
        /// </summary>
        public int GetGroupOrderID(string strDeptCode, string strTitle, ref string strGroupOrderID)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;
                // The group-order methods use the GroupOrderMaster DAO, rules and validator
                // instead of the Orders trio.
                IHDOrdersTreat.GroupOrderMasterDAO dao = new IHDOrdersTreat.GroupOrderMasterDAO(session);
                IHDOrdersTreat.GroupOrderMasterRules clsGroupOrderMasterRules = new IHDOrdersTreat.GroupOrderMasterRules(dao);
                clsGroupOrderMasterRules.SetValidate(new IHDOrdersTreat.GroupOrderMasterValidate());
                // The department code and title are handed to the rules call, and the group ID
                // comes back through the ref string.
                clsGroupOrderMasterRules.GetGroupOrderID(strDeptCode, strTitle, ref strGroupOrderID);
                // The status is 0 as soon as the call returns. A lookup that leaves
                // strGroupOrderID unchanged looks the same to the caller as one that filled it.
                nRet = 0;
                StopSW("IHDClinic.IHDWSExam.GetGroupOrderID");
                return nRet;

            }

            catch (System.Exception e)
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
        /// 获取组套医嘱列表
        /// </summary>
        public int GetGroupOrderItemList(string strGroupOrderID, ref IHDGroupOrderItemList clsListGroupOrderItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;
                IHDOrdersTreat.GroupOrderMasterDAO dao = new IHDOrdersTreat.GroupOrderMasterDAO(session);
                IHDOrdersTreat.GroupOrderMasterRules clsGroupOrderMasterRules = new IHDOrdersTreat.GroupOrderMasterRules(dao);
                clsGroupOrderMasterRules.SetValidate(new IHDOrdersTreat.GroupOrderMasterValidate());
                // The rules call fills the item list through ref and returns an integer that alone
                // decides the status.
                int nlstRet = clsGroupOrderMasterRules.GetGroupOrderItemList(strGroupOrderID, ref clsListGroupOrderItem);
                // Only a positive result gives 0. A result of 0 or less returns 1 without an
                // exception, so callers should read 1 as "nothing returned" and expect real errors
                // to arrive as exceptions.
                if (nlstRet > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.GetGroupOrderItemList");
                return nRet;

            }

            catch (System.Exception e)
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
        /// 获取医嘱组套列表
        /// </summary>
        public int GetGroupOrderList(string strDeptCode, ref IHDGroupOrderList clsListGroupOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;

                IHDOrdersTreat.GroupOrderMasterDAO dao = new IHDOrdersTreat.GroupOrderMasterDAO(session);
                IHDOrdersTreat.GroupOrderMasterRules clsGroupOrderMasterRules = new IHDOrdersTreat.GroupOrderMasterRules(dao);
                clsGroupOrderMasterRules.SetValidate(new IHDOrdersTreat.GroupOrderMasterValidate());
                // The department code is the only input, and the group list is filled through ref.
                int nlstRet = clsGroupOrderMasterRules.GetGroupOrderList(strDeptCode, ref clsListGroupOrder);
                // This uses the same rule as GetGroupOrderItemList: a positive rules result gives
                // 0, anything else gives 1.
                if (nlstRet > 0)
                {
                    nRet = 0;
                }

                StopSW("IHDClinic.IHDWSExam.GetGroupOrderList");
                return nRet;

            }

            catch (System.Exception e)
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
        /// 获取换药医嘱数量
        /// </summary>
        public int GetHuanyaoCount(
            string strPatientId,                  //病人ID
            int? nVisitId,                        //就诊ID
            int? nRepeatIndicator,                //重复医嘱标记
            string strOrderCode,                  //医嘱项目代码

            ref int nOrderCount)                  //换药医嘱数量
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;
                // This uses the DoctorOrder DAO and rules, the same pair used by
                // GetPatMaxDocOrderNo and InsertDoctorOrderList.
                IHDOrdersTreat.DoctorOrderDAO dao = new IHDOrdersTreat.DoctorOrderDAO(session);
                IHDOrdersTreat.DoctorOrderRules clsDoctorOrderRules = new IHDOrdersTreat.DoctorOrderRules(dao);
                clsDoctorOrderRules.SetValidate(new IHDOrdersTreat.DoctorOrderValidate());
                // The visit ID and repeat indicator are nullable and go to the rules call
                // unchanged. Any handling of null is left to that call.
                clsDoctorOrderRules.GetHuanyaoCount(strPatientId, nVisitId, nRepeatIndicator, strOrderCode, ref nOrderCount);
                // The status comes from the count itself: a count of 2 gives 0, and a count of 0
                // gives 1 even though nothing failed.
                if (nOrderCount > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.GetHuanyaoCount");
                return nRet;

            }

            catch (System.Exception e)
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
        /// 获取换药查询主记录
        /// </summary>
        public int GetHuanyaoRec(
            IHDHuanyaoRecQry clsHuanyaoRecQry,    //查询条件
            ref IHDHuanyaoRecList list)           //换药查询主记录
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;
                // The HuanyaoRec DAO and rules are shared with GetHuanyaoRecCount and
                // InsertHuanyaoRec.
                IHDOrdersTreat.HuanyaoRecDAO dao = new IHDOrdersTreat.HuanyaoRecDAO(session);
                IHDOrdersTreat.HuanyaoRecRules clsHuanyaoRecRules = new IHDOrdersTreat.HuanyaoRecRules(dao);
                clsHuanyaoRecRules.SetValidate(new IHDOrdersTreat.HuanyaoRecValidate());
                // The rules call receives the query object and the list by ref, and its integer
                // result alone decides the status.
                int nlstRet = clsHuanyaoRecRules.GetHuanyaoRecCount(clsHuanyaoRecQry, ref list);
                // A positive result gives 0. A result of 0 or less returns 1 with whatever the
                // list then holds.
                if (nlstRet > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.GetHuanyaoRec");
                return nRet;

            }

            catch (System.Exception e)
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
        /// 获取换药查询主记录数量
        /// </summary>
        public int GetHuanyaoRecCount(
             IHDHuanyaoRecQry clsHuanyaoRecQry,    //查询条件
             ref int nCount)                          //换药查询主记录数量
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;
                IHDOrdersTreat.HuanyaoRecDAO dao = new IHDOrdersTreat.HuanyaoRecDAO(session);
                IHDOrdersTreat.HuanyaoRecRules clsHuanyaoRecRules = new IHDOrdersTreat.HuanyaoRecRules(dao);
                clsHuanyaoRecRules.SetValidate(new IHDOrdersTreat.HuanyaoRecValidate());
                // The count is written into nCount through ref, and the rules call's own return
                // value is not used.
                clsHuanyaoRecRules.GetHuanyaoRecCount(clsHuanyaoRecQry, ref  nCount);
                // The status follows the count: 5 gives 0, and 0 gives 1.
                if (nCount > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.GetHuanyaoRecCount");
                return nRet;
            }
            catch (System.Exception e)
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
        /// 获取医生医嘱
        /// </summary>
        public int GetInpPresc(
            string strPatientId,                  //病人ID
            int nVisitId,                        //就诊ID

            ref IHDInpPrescList clsListInpPresc)  //医生医嘱
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;
                // This method works with the InpPresc DAO and rules, which no other method here
                // uses.
                IHDOrdersTreat.InpPrescDAO dao = new IHDOrdersTreat.InpPrescDAO(session);
                IHDOrdersTreat.InpPrescRules clsInpPrescRules = new IHDOrdersTreat.InpPrescRules(dao);
                clsInpPrescRules.SetValidate(new IHDOrdersTreat.InpPrescValidate());
                // The visit ID here is a plain int, unlike the nullable one in GetHuanyaoCount, so
                // a visit must always be given.
                int nlstRet = clsInpPrescRules.GetInpPresc(strPatientId, nVisitId, ref clsListInpPresc);
                // A positive rules result gives 0. Anything else gives 1 without an exception.
                if (nlstRet > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.GetInpPresc");
                return nRet;

            }

            catch (System.Exception e)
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
        /// 获取常用医嘱记录
        /// </summary>
        public int GetMedicalWordRecList(
            IHDMedicalWordRecQry clsMedicalWordRecQry,    //准备查询的药物
            ref IHDMedicalWordRecList lstMedicalWordRec)  //查询出来的常用药物
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;
                // Only this method takes its DAO, rules and validator from IHDMedicalWordTreat,
                // the alias declared for DataDeal.IHDMedicalWordTreat, rather than from
                // IHDOrdersTreat.
                IHDMedicalWordTreat.MedicalWordRecDAO dao = new IHDMedicalWordTreat.MedicalWordRecDAO(session);
                IHDMedicalWordTreat.MedicalWordRecRules clsMedicalWordRecRules = new IHDMedicalWordTreat.MedicalWordRecRules(dao);
                clsMedicalWordRecRules.SetValidate(new IHDMedicalWordTreat.MedicalWordRecValidate());
                // The query object selects the records, and the matches come back through the ref
                // list. The integer result decides the status.
                int nlstRet = clsMedicalWordRecRules.GetMedicalWordRecList(clsMedicalWordRecQry, ref lstMedicalWordRec);
                // A positive result gives 0, and anything else gives 1.
                if (nlstRet > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.GetMedicalWordRecList");
                return nRet;

            }

            catch (System.Exception e)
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
        /// 获取病人相同签名下最新的医嘱号
        /// </summary>
        public int GetPatMaxDocOrderNo(string strPatID,
                                         int nVisitID,
                                         ref int nOrderNo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;
                // This reads through the DoctorOrder DAO. GetPatMaxOrderNo takes the same
                // parameters but goes through the Orders DAO.
                IHDOrdersTreat.DoctorOrderDAO dao = new IHDOrdersTreat.DoctorOrderDAO(session);
                IHDOrdersTreat.DoctorOrderRules clsDoctorOrderRules = new IHDOrdersTreat.DoctorOrderRules(dao);
                clsDoctorOrderRules.SetValidate(new IHDOrdersTreat.DoctorOrderValidate());
                // The patient ID and visit ID select the patient, and the order number comes back
                // through nOrderNo.
                clsDoctorOrderRules.GetPatMaxDocOrderNo(strPatID, nVisitID, ref nOrderNo);
                // The status is 0 whenever no exception occurred. nOrderNo alone carries the
                // answer.
                nRet = 0;
                StopSW("IHDClinic.IHDWSExam.GetPatMaxDocOrderNo");
                return nRet;

            }

            catch (System.Exception e)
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
        /// 获取病人相同签名下最新的医嘱号
        /// </summary>
        public int GetPatMaxOrderNo(string strPatID,
                                         int nVisitID,
                                         ref int nOrderNo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;
                // This uses the Orders DAO and rules, so its result can differ from
                // GetPatMaxDocOrderNo for the same patient and visit.
                IHDOrdersTreat.OrdersDAO dao = new IHDOrdersTreat.OrdersDAO(session);
                IHDOrdersTreat.OrdersRules clsOrdersRules = new IHDOrdersTreat.OrdersRules(dao);
                clsOrdersRules.SetValidate(new IHDOrdersTreat.OrdersValidate());
                // The rules call writes the number into nOrderNo through ref.
                clsOrdersRules.GetPatMaxOrderNo(strPatID, nVisitID, ref nOrderNo);
                nRet = 0;
                StopSW("IHDClinic.IHDWSExam.GetPatMaxOrderNo");
                return nRet;

            }

            catch (System.Exception e)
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
        /// 获取病人医嘱数量
        /// </summary>
        public int GetPatOrderCount(string strPatID,
                                  int nVisitID,
                                  IHDOrderStatusList clsListStatus,
                                  IHDOrderRepeatIndicatorList clsListRepeatIndicator,
                                  ref int nCount)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;
                IHDOrdersTreat.OrdersDAO dao = new IHDOrdersTreat.OrdersDAO(session);
                IHDOrdersTreat.OrdersRules clsOrdersRules = new IHDOrdersTreat.OrdersRules(dao);
                clsOrdersRules.SetValidate(new IHDOrdersTreat.OrdersValidate());
                // The status list and repeat-indicator list are passed unchanged to the rules
                // call, which writes the count into nCount.
                clsOrdersRules.GetPatOrderCount(strPatID, nVisitID, clsListStatus, clsListRepeatIndicator, ref nCount);

                StopSW("IHDClinic.IHDWSExam.GetPatOrderCount");
                return nRet;

            }

            catch (System.Exception e)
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
        /// 获取默认药物用药频率
        /// </summary>
        public int GetScheduleDefaut(string strFreqDesc, ref string strDefautSchedule)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;
                // The DAO is built inline because it is needed only as the constructor argument.
                // The wiring is otherwise the same as in the other methods.
                IHDOrdersTreat.OrdersRules clsOrdersRules = new IHDOrdersTreat.OrdersRules(new IHDOrdersTreat.OrdersDAO(session));
                clsOrdersRules.SetValidate(new IHDOrdersTreat.OrdersValidate());
                // This makes the same rules call as GetDefautSchedule with the same frequency
                // argument, and the result returns through strDefautSchedule.
                clsOrdersRules.GetDefautSchedule(strFreqDesc, ref strDefautSchedule);

                StopSW("IHDClinic.IHDWSExam.GetDefautSchedule");
                return nRet;

            }

            catch (System.Exception e)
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
        /// 获取用户医嘱组套列表
        /// </summary>
        public int GetUserGroupOrderList(string strDBUser, ref IHDGroupOrderList lstGroupOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nRet = 1;
                // The DAO is built inline over the session, just like the other group-order
                // methods.
                IHDOrdersTreat.GroupOrderMasterRules clsGroupOrderMasterRules = new IHDOrdersTreat.GroupOrderMasterRules(new IHDOrdersTreat.GroupOrderMasterDAO(session));
                clsGroupOrderMasterRules.SetValidate(new IHDOrdersTreat.GroupOrderMasterValidate());
                // The database user name is the only input, and the list is filled through ref.
                // The rules call's return value is not used.
                clsGroupOrderMasterRules.GetUserGroupOrderList(strDBUser, ref lstGroupOrder);

                StopSW("IHDClinic.IHDWSExam.GetUserGroupOrderList");
                return nRet;

            }

            catch (System.Exception e)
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
        /// 保存医生医嘱
        /// </summary>
        public int InsertDoctorOrderList(ref IHDDocOrderList clsListDocOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            // The transaction starts before the try so the catch can roll it back. Saves made
            // through DAOs on this session run inside it.
            ITransaction transaction = session.BeginTransaction();

            try
            {
                StartSW();
                int nRet = 1;

                IHDOrdersTreat.DoctorOrderRules clsDoctorOrderRules = new IHDOrdersTreat.DoctorOrderRules(new IHDOrdersTreat.DoctorOrderDAO(session));
                clsDoctorOrderRules.SetValidate(new IHDOrdersTreat.DoctorOrderValidate());
                // Orders are saved one at a time in list order. An empty list commits a
                // transaction with no saves and returns.
                foreach (IHDDocOrder clsDocOrder in clsListDocOrder)
                {
                    clsDoctorOrderRules.Save(clsDocOrder);
                }

                // The commit happens only after every Save has returned, so the batch is written
                // as a whole. If a Save or the commit throws, the catch rolls back everything.
                transaction.Commit();
                StopSW("IHDClinic.IHDWSExam.GetPatMaxDocOrderNo");
                return nRet;

            }

            catch (System.Exception e)
            {
                AddErrorLog(e);
                // The rollback comes after logging and before the rethrow, and it undoes every
                // save already made in this call.
                transaction.Rollback();
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 保存医嘱组套
        /// </summary>
        public int InsertGroupOrder(
            IHDGroupOrder clsGroupOrder,                   //准备保存的医嘱组套主记录
            IHDGroupOrderItemList clsListGroupOrderItem)   //组套医嘱列表
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            ITransaction transaction = session.BeginTransaction();

            try
            {
                StartSW();
                int nRet = 1;

                IHDOrdersTreat.GroupOrderMasterRules clsGroupOrderMasterRules = new IHDOrdersTreat.GroupOrderMasterRules(new IHDOrdersTreat.GroupOrderMasterDAO(session));
                clsGroupOrderMasterRules.SetValidate(new IHDOrdersTreat.GroupOrderMasterValidate());

                // The item rules sit on a second DAO over the same session, so the master save and
                // the item saves fall under one transaction.
                IHDOrdersTreat.GroupOrderItemsRules clsGroupOrderItemsRules = new IHDOrdersTreat.GroupOrderItemsRules(new IHDOrdersTreat.GroupOrderItemsDAO(session));
                clsGroupOrderItemsRules.SetValidate(new IHDOrdersTreat.GroupOrderItemsValidate());

                // The master record is saved first, and the items follow in list order. An empty
                // item list still saves the master.
                clsGroupOrderMasterRules.Save(clsGroupOrder);
                foreach (IHDGroupOrderItem clsGroupOrderItem in clsListGroupOrderItem)
                {
                    clsGroupOrderItemsRules.Save(clsGroupOrderItem);
                }
                StopSW("IHDClinic.IHDWSExam.GetPatMaxDocOrderNo");
                // Here the commit comes after StopSW. A failing commit still reaches the catch and
                // its rollback.
                transaction.Commit();
                return nRet;

            }

            catch (System.Exception e)
            {
                AddErrorLog(e);
                // The rollback undoes the master save and any item saves made before the failure.
                transaction.Rollback();
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 保存换药记录列表
        /// </summary>
        public int InsertHuanyaoRec(
            IHDHuanyaoRecList clsListHuanyaoRec)            //将要保存的换药列表
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            // The transaction covers every record saved through the HuanyaoRec DAO on this
            // session.
            ITransaction transaction = session.BeginTransaction();

            try
            {
                StartSW();
                int nRet = 1;
                IHDOrdersTreat.HuanyaoRecRules clsHuanyaoRecRules = new IHDOrdersTreat.HuanyaoRecRules(new IHDOrdersTreat.HuanyaoRecDAO(session));
                clsHuanyaoRecRules.SetValidate(new IHDOrdersTreat.HuanyaoRecValidate());
                // Records are saved one at a time in list order. An empty list commits nothing and
                // returns.
                foreach (IHDHuanyaoRec clsHuanyaoRec in clsListHuanyaoRec)
                {
                    clsHuanyaoRecRules.Save(clsHuanyaoRec);
                }
                // The commit waits until every Save has returned, so a failure part-way through
                // leaves none of the records stored.
                transaction.Commit();
                StopSW("IHDClinic.IHDWSExam.InsertHuanyaoRec");
                return nRet;

            }

            catch (System.Exception e)
            {
                AddErrorLog(e);
                // The rollback runs after logging and before the rethrow, and it undoes any
                // records already saved in this call.
                transaction.Rollback();
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
    }
}
