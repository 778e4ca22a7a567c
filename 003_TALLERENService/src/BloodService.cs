/*
 * Runs the blood-transfusion service calls: application forms, capacity rows, check-item tests,
 * transfusion records, and the match and receive searches. Every method has the same shape: it
 * takes a session from NHibernateDatabaseFactory and calls StartSW. It then builds a rules object
 * around a DAO on that session, attaches a validator, and runs one or more rules calls. It ends
 * with StopSW and a label, and disconnects the session in finally. Methods that begin a
 * transaction commit only after every rules call returns and roll back on any exception, so
 * multi-part writes such as CreatePatBloodApply land all or nothing. Every exception is passed to
 * AddErrorLog and rethrown wrapped, with the original kept as InnerException.
 */
using System;
using DataDeal.IHDBloodTreat;
using DataDeal.IHDUserAdmin;
using TALLEREN.DataModel;
using NHibernate;
using TALLEREN.IService;

namespace TALLEREN.Service
{
    /// <summary>
    /// 输血管理服务
    /// </summary>
    public class BloodService : IHDWSBase, IBloodService
    {
        /// <summary>
        /// 获取患者用血申请
        /// </summary>
        /// <param name="strApplyNum">申请单编号</param>
        /// <param name="clsPatBloodApply">患者用血申请情况</param>
        /// <returns>函数执行状态</returns>
        public int GetPatBloodApply(string strApplyNum, ref IHDPatBloodApply clsPatBloodApply)
        {
            // Each call takes its own session. The finally block disconnects it on both the return
            // path and the throw path, and this read runs without a transaction.
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                // Status starts at 1 and becomes 0 only when the rules call reports a positive
                // count. For example, a count of 0 for an unmatched apply number leaves 1, and
                // clsPatBloodApply holds whatever the rules call left in it.
                int nResult = 1;

                BloodApplyRules bloodApplyRules = new BloodApplyRules(new BloodApplyDAO(session));
                bloodApplyRules.SetValidate(new BloodApplyValidate());
                int nLine = bloodApplyRules.GetPatBloodApply(strApplyNum, ref clsPatBloodApply);
                if (nLine > 0)
                {
                    nResult = 0;
                }

                // StopSW is reached only on the success path; an exception skips it and goes
                // straight to AddErrorLog.
                StopSW("IHDClinic.IHDWSBlood.GetPatBloodApply");

                return nResult;
            }
            catch (Exception excep)
            {
                AddErrorLog(excep);

                // The new exception's message is TargetSite.ToString(), the signature of the
                // method that threw, so the original error text is only available through
                // InnerException.
                throw new Exception(excep.TargetSite.ToString(), excep);
            }
            finally
            {
                // Disconnect releases the session's database connection; the session object itself
                // is not closed or disposed in this method.
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取患者血型情况
        /// </summary>
        /// <param name="strApplyNum">申请单编号</param>
        /// <param name="clsListPatBloodCapacity">患者血型情况</param>
        /// <returns>函数执行状态</returns>
        public int GetPatBloodCapacity(string strApplyNum, ref IHDPatBloodCapacityList clsListPatBloodCapacity)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;

                BloodCapacityRules bloodCapacityRules = new BloodCapacityRules(new BloodCapacityDAO(session));
                bloodCapacityRules.SetValidate(new BloodCapacityValidate());
                // Follows the same 0/1 rule as GetPatBloodApply: the list passed by ref is filled
                // by the rules call, and only a positive returned count turns the status to 0.
                int nLine = bloodCapacityRules.GetPatBloodCapacity(strApplyNum, ref clsListPatBloodCapacity);
                if (nLine > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSBlood.GetPatBloodCapacity");

                return nResult;
            }
            catch (Exception excep)
            {
                AddErrorLog(excep);

                throw new Exception(excep.TargetSite.ToString(), excep);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 修改患者用血申请
        /// </summary>
        /// <param name="clsPatBloodApply">患者用血申请情况</param>
        /// <returns>函数执行状态</returns>
        public int UpdatePatBloodApply(IHDPatBloodApply clsPatBloodApply)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            // The DAO below is handed the session on which this transaction begins, so its update
            // is committed or rolled back as a unit. Because finally sits inside the using block,
            // Disconnect runs before the transaction object is disposed.
            using (NHibernate.ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult = 1;

                    BloodApplyRules bloodApplyRules = new BloodApplyRules(new BloodApplyDAO(session));
                    bloodApplyRules.SetValidate(new BloodApplyValidate());
                    int nLine = bloodApplyRules.UpdatePatBloodApply(clsPatBloodApply);
                    // A count of 0 still reaches Commit and returns 1. The status, not an
                    // exception, tells the caller that no apply record was changed.
                    if (nLine > 0)
                    {
                        nResult = 0;
                    }

                    tx.Commit();

                    StopSW("IHDClinic.IHDWSBlood.UpdatePatBloodApply");

                    return nResult;
                }
                catch (Exception excep)
                {
                    // Rollback comes before logging, so the failed update is already discarded
                    // even if AddErrorLog itself throws.
                    tx.Rollback();
                    
                    AddErrorLog(excep);

                    throw new Exception(excep.TargetSite.ToString(), excep);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 插入患者用血申请
        /// </summary>
        /// <param name="clsPatBloodApply">患者用血申请情况</param>
        /// <returns>函数执行状态</returns>
        public int InsertPatBloodApply(IHDPatBloodApply clsPatBloodApply)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;

                    BloodApplyRules bloodApplyRules = new BloodApplyRules(new BloodApplyDAO(session));
                    bloodApplyRules.SetValidate(new BloodApplyValidate());
                    // The insert's outcome is not read. Success is signalled only by getting past
                    // this call without an exception, so the method either returns 0 or throws.
                    bloodApplyRules.InsertPatBloodApply(clsPatBloodApply);

                    nResult = 0;

                    tx.Commit();

                    StopSW("IHDClinic.IHDWSBlood.InsertPatBloodApply");
                    return nResult;
                }
                catch (Exception excep)
                {
                    tx.Rollback();
                
                    AddErrorLog(excep);

                    throw new Exception(excep.TargetSite.ToString(), excep);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 插入患者血型情况
        /// </summary>
        /// <param name="clsListPatBloodCapacity">患者血型情况</param>
        /// <returns>函数执行状态</returns>
        public int InsertPatBloodCapacity(IHDPatBloodCapacityList clsListPatBloodCapacity)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;

                    BloodCapacityRules bloodCapacityRules = new BloodCapacityRules(new BloodCapacityDAO(session));
                    bloodCapacityRules.SetValidate(new BloodCapacityValidate());
                    
                    // Each list item is inserted in order inside the one transaction, so if the
                    // third of five inserts throws, the first two are rolled back with it. An
                    // empty list inserts nothing, still commits and returns 0. A null list throws
                    // inside the try, so it is rolled back, logged and wrapped like any other
                    // failure.
                    foreach (IHDPatBloodCapacity clsPatBloodCapacity in clsListPatBloodCapacity)
                    {
                        bloodCapacityRules.InsertPatBloodCapacity(clsPatBloodCapacity);
                    }
                    
                    nResult = 0;

                    tx.Commit();

                    StopSW("IHDClinic.IHDWSBlood.InsertPatBloodCapacity");
                    return nResult;
                }
                catch (Exception excep)
                {
                    tx.Rollback();
                
                    AddErrorLog(excep);

                    throw new Exception(excep.TargetSite.ToString(), excep);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 获取检查项目字典（全部）
        /// </summary>
        /// <param name="clsBloodTestQry">检查项目查询类</param>
        /// <param name="clsListBloodTest">检查项目列表</param>
        /// <returns>函数执行状态</returns>
        public int GetPatBloodTestAllList(IHDBloodTestQry clsBloodTestQry, ref IHDPatBloodTestList clsListBloodTest)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;

                ApplyCheckItemRules applyCheckItemRules = new ApplyCheckItemRules(new ApplyCheckItemDAO(session));

                applyCheckItemRules.SetValidate(new ApplyCheckItemValidate());

                // The query object is passed through unchanged; the result list comes back by ref,
                // and a positive count gives status 0.
                int nLine = applyCheckItemRules.GetPatBloodTestAllList(clsBloodTestQry, ref clsListBloodTest);
                if (nLine > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSBlood.GetPatBloodTestAllList");

                return nResult;
            }
            catch (Exception excep)
            {
                AddErrorLog(excep);

                throw new Exception(excep.TargetSite.ToString(), excep);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 插入患者用血验单
        /// </summary>
        /// <param name="clsListPatBloodTest">患者用血验单列表</param>
        /// <returns>函数执行状态</returns>
        public int InsertPatBloodTest(IHDPatBloodTestList clsListPatBloodTest)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;

                    ApplyCheckItemRules applyCheckItemRules = new ApplyCheckItemRules(new ApplyCheckItemDAO(session));
                    applyCheckItemRules.SetValidate(new ApplyCheckItemValidate());

                    // Uses the same all-or-nothing loop as InsertPatBloodCapacity, but through the
                    // check-item rules: every test row is inserted in one transaction, and any
                    // failure undoes all of them.
                    foreach (IHDPatBloodTest clsPatBloodTest in clsListPatBloodTest)
                    {
                        applyCheckItemRules.InsertPatBloodTest(clsPatBloodTest);
                    }
                    nResult = 0;

                    tx.Commit();

                    StopSW("IHDClinic.IHDWSBlood.InsertPatBloodTest");
                    return nResult;
                }
                catch (Exception excep)
                {
                    tx.Rollback();
                
                    AddErrorLog(excep);

                    throw new Exception(excep.TargetSite.ToString(), excep);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 获取患者用血申请（基础）
        /// </summary>
        /// <param name="strPatID">患者编号</param>
        /// <param name="clsListBasicPatBloodApply">患者用血申请情况列表（基础）</param>
        /// <returns>函数执行状态</returns>
        public int GetBasicPatBloodApply(string strPatID, ref IHDBasicPatBloodApplyList clsListBasicPatBloodApply)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;

                BloodApplyRules bloodApplyRules = new BloodApplyRules(new BloodApplyDAO(session));
                bloodApplyRules.SetValidate(new BloodApplyValidate());
                // Lookup here is by patient ID rather than apply number, filling a list that may
                // hold several applications; a positive count gives 0.
                int nLine = bloodApplyRules.GetBasicPatBloodApply(strPatID, ref clsListBasicPatBloodApply);
                if (nLine > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSBlood.GetBasicPatBloodApply");

                return nResult;
            }
            catch (Exception excep)
            {
                AddErrorLog(excep);

                throw new Exception(excep.TargetSite.ToString(), excep);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 删除患者血型情况
        /// </summary>
        /// <param name="strApplyNum">申请单编号</param>
        /// <returns>函数执行状态</returns>
        public int DeletePatBloodCapacity(string strApplyNum)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;

                    BloodCapacityRules bloodCapacityRules = new BloodCapacityRules(new BloodCapacityDAO(session));
                    bloodCapacityRules.SetValidate(new BloodCapacityValidate());
                    // The delete is keyed by apply number and its count is not read, so a delete
                    // that matches no rows still commits and returns 0 unless the rules call
                    // throws.
                    bloodCapacityRules.DeletePatBloodCapacity(strApplyNum);
                    nResult = 0;

                    tx.Commit();

                    StopSW("IHDClinic.IHDWSBlood.DeletePatBloodCapacity");
                    return nResult;
                }
                catch (Exception excep)
                {
                    tx.Rollback();
                
                    AddErrorLog(excep);

                    throw new Exception(excep.TargetSite.ToString(), excep);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 修改患者用血验单
        /// </summary>
        /// <param name="strApplyNum">申请单编号</param>
        /// <param name="clsListPatBloodTest">患者用血验单列表</param>
        /// <returns>函数执行状态</returns>
        public int UpdatePatBloodTest(string strApplyNum, IHDPatBloodTestList clsListPatBloodTest)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;

                    ApplyCheckItemRules applyCheckItemRules = new ApplyCheckItemRules(new ApplyCheckItemDAO(session));
                    applyCheckItemRules.SetValidate(new ApplyCheckItemValidate());

                    // Rows are updated one at a time inside the transaction, so an exception on
                    // any row rolls back the updates already made to earlier rows in this call.
                    foreach (IHDPatBloodTest clsPatBloodTest in clsListPatBloodTest)
                    {
                        applyCheckItemRules.UpdatePatBloodTest(clsPatBloodTest);
                    }

                    nResult = 0;

                    tx.Commit();

                    StopSW("IHDClinic.IHDWSBlood.UpdatePatBloodTest");
                    return nResult;
                }
                catch (Exception excep)
                {
                    tx.Rollback();
                
                    AddErrorLog(excep);

                    throw new Exception(excep.TargetSite.ToString(), excep);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 取得一个新的患者用血申请编号
        /// </summary>
        /// <param name="strApplyNum">申请单编号</param>
        /// <returns>函数执行状态</returns>
        public int FetchNewBloodApplyNum(ref string strApplyNum)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult;

                // No transaction is opened. The new number comes back through the ref string, and
                // the returned status is 0 whenever the rules call does not throw, so it tells the
                // caller nothing beyond that.
                BloodApplyRules bloodApplyRules = new BloodApplyRules(new BloodApplyDAO(session));
                bloodApplyRules.SetValidate(new BloodApplyValidate());
                bloodApplyRules.FetchNewBloodApplyNum(ref strApplyNum);

                nResult = 0;

                StopSW("IHDClinic.IHDWSBlood.FetchNewBloodApplyNum");

                return nResult;
            }
            catch (Exception excep)
            {
                AddErrorLog(excep);

                throw new Exception(excep.TargetSite.ToString(), excep);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取输血情况
        /// </summary>
        /// <param name="strPatID">患者编号</param>
        /// <param name="nVisitID">就诊次数</param>
        /// <param name="clsBloodTransfusion">输血情况</param>
        /// <returns>函数执行状态</returns>
        public int GetBloodTransfusion(string strPatID, int nVisitID, ref IHDBloodTransfusion clsBloodTransfusion)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;

                DataDeal.IHDBloodTreat.BloodTransfusionRules bloodTransfusionRules = new DataDeal.IHDBloodTreat.BloodTransfusionRules(new DataDeal.IHDBloodTreat.BloodTransfusionDAO(session));
                bloodTransfusionRules.SetValidate(new DataDeal.IHDBloodTreat.BloodTransfusionValidate());
                bloodTransfusionRules.GetBloodTransfusion(strPatID, nVisitID, ref clsBloodTransfusion);
                // Success is judged by the ref object rather than by a count: status is 0 only if
                // clsBloodTransfusion is non-null after the call. It is not reset beforehand, so a
                // non-null object passed in stays non-null unless the rules call replaces it.
                if (clsBloodTransfusion != null)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSBlood.GetBloodTransfusion");

                return nResult;
            }
            catch (Exception excep)
            {
                AddErrorLog(excep);

                throw new Exception(excep.TargetSite.ToString(), excep);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 删除输血情况
        /// </summary>
        /// <param name="strPatientID">患者编号</param>
        /// <param name="nVisitID">就诊次数</param>
        /// <returns>函数执行状态</returns>
        public int DeleteBloodTransfusion(string strPatientID, int nVisitID)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                // No transaction is begun in this delete or in InsertBloodTransfusion, so neither
                // has a Rollback path. The returned count decides the status, and 0 deleted rows
                // gives 1.
                int nResult = 1;

                DataDeal.IHDBloodTreat.BloodTransfusionRules bloodTransfusionRules = new DataDeal.IHDBloodTreat.BloodTransfusionRules(new DataDeal.IHDBloodTreat.BloodTransfusionDAO(session));
                bloodTransfusionRules.SetValidate(new DataDeal.IHDBloodTreat.BloodTransfusionValidate());
                int nLine = bloodTransfusionRules.DeleteBloodTransfusion(strPatientID, nVisitID);
                if (nLine > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSBlood.DeleteBloodTransfusion");

                return nResult;
            }
            catch (Exception excep)
            {
                AddErrorLog(excep);

                throw new Exception(excep.TargetSite.ToString(), excep);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 插入患者用血
        /// </summary>
        /// <param name="clsBloodTransfusion">输血情况</param>
        /// <returns>函数执行状态</returns>
        public int InsertBloodTransfusion(IHDBloodTransfusion clsBloodTransfusion)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;

                DataDeal.IHDBloodTreat.BloodTransfusionRules bloodTransfusionRules = new DataDeal.IHDBloodTreat.BloodTransfusionRules(new DataDeal.IHDBloodTreat.BloodTransfusionDAO(session));
                bloodTransfusionRules.SetValidate(new DataDeal.IHDBloodTreat.BloodTransfusionValidate());
                // Here the insert's count is checked, so a count of 0 returns 1 rather than
                // throwing.
                int nLine = bloodTransfusionRules.InsertBloodTransfusion(clsBloodTransfusion);
                if (nLine > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSBlood.InsertPatBloodTransfusion");

                return nResult;
            }
            catch (Exception excep)
            {
                AddErrorLog(excep);

                throw new Exception(excep.TargetSite.ToString(), excep);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 创建患者用血申请
        /// </summary>
        /// <param name="clsPatBloodApply">患者用血申请情况</param>
        /// <param name="clsListPatBloodCapacity">患者血型情况</param>
        /// <param name="clsListPatBloodTest">患者用血验单列表</param>
        /// <returns>函数执行状态</returns>
        public int CreatePatBloodApply(IHDPatBloodApply clsPatBloodApply, IHDPatBloodCapacityList clsListPatBloodCapacity, IHDPatBloodTestList clsListPatBloodTest)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            // All three rules objects below get DAOs built on the session that begins this
            // transaction. The apply record, its capacity rows and its test rows are therefore
            // committed or rolled back together.
            using (NHibernate.ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;

                    BloodApplyRules bloodApplyRules = new BloodApplyRules(new BloodApplyDAO(session));
                    bloodApplyRules.SetValidate(new BloodApplyValidate());
                    // The apply record is inserted first. The capacity cleanup that follows keys
                    // on clsPatBloodApply.strApplyNum, which is read after this insert has run.
                    bloodApplyRules.InsertPatBloodApply(clsPatBloodApply);

                    BloodCapacityRules bloodCapacityRules = new BloodCapacityRules(new BloodCapacityDAO(session));
                    bloodCapacityRules.SetValidate(new BloodCapacityValidate());
                    // Capacity rows already stored under this apply number are deleted before the
                    // list is inserted. The list's rows therefore replace, rather than add to, any
                    // stored under that number.
                    bloodCapacityRules.DeletePatBloodCapacity(clsPatBloodApply.strApplyNum);
                    foreach (IHDPatBloodCapacity clsPatBloodCapacity in clsListPatBloodCapacity)
                    {
                        bloodCapacityRules.InsertPatBloodCapacity(clsPatBloodCapacity);
                    }

                    ApplyCheckItemRules applyCheckItemRules = new ApplyCheckItemRules(new ApplyCheckItemDAO(session));
                    applyCheckItemRules.SetValidate(new ApplyCheckItemValidate());
                    // Test rows are only inserted, with no prior delete, unlike the capacity rows
                    // above.
                    foreach (IHDPatBloodTest clsPatBloodTest in clsListPatBloodTest)
                    {
                        applyCheckItemRules.InsertPatBloodTest(clsPatBloodTest);
                    }
                    
                    nResult = 0;

                    // Commit is reached only after every insert has returned. For one apply
                    // record, two capacity rows and three tests, that is six rules writes; a throw
                    // on the last test jumps to Rollback and discards the apply record too.
                    tx.Commit();

                    StopSW("IHDClinic.IHDWSBlood.CreatePatBloodApply");
                    return nResult;
                }
                catch (Exception excep)
                {
                    tx.Rollback();

                    AddErrorLog(excep);

                    throw new Exception(excep.TargetSite.ToString(), excep);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 修改患者用血申请（包括其血型情况及用血验单）
        /// </summary>
        /// <param name="clsPatBloodApply">患者用血申请情况</param>
        /// <param name="clsListPatBloodCapacity">患者血型情况</param>
        /// <param name="clsListPatBloodTest">患者用血验单列表</param>
        /// <returns>函数执行状态</returns>
        public int UpdatePatBloodApplyInfo(IHDPatBloodApply clsPatBloodApply, IHDPatBloodCapacityList clsListPatBloodCapacity, IHDPatBloodTestList clsListPatBloodTest)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
           
            using (NHibernate.ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult = 1;

                    BloodApplyRules bloodApplyRules = new BloodApplyRules(new BloodApplyDAO(session));
                    bloodApplyRules.SetValidate(new BloodApplyValidate());
                    // The apply update gates everything else: its count decides whether the child
                    // rows are replaced or the whole call is rolled back.
                    int nLine = bloodApplyRules.UpdatePatBloodApply(clsPatBloodApply);
                    if (nLine > 0)
                    {
                        BloodCapacityRules bloodCapacityRules = new BloodCapacityRules(new BloodCapacityDAO(session));
                        bloodCapacityRules.SetValidate(new BloodCapacityValidate());
                        // Child rows are rebuilt by delete-then-merge: all capacity rows for the
                        // apply number are deleted, then each list item goes to
                        // MergePatBloodCapacity. Test rows follow the same pattern below.
                        bloodCapacityRules.DeletePatBloodCapacity(clsPatBloodApply.strApplyNum);

                        foreach (IHDPatBloodCapacity clsPatBloodCapacity in clsListPatBloodCapacity)
                        {
                            bloodCapacityRules.MergePatBloodCapacity(clsPatBloodCapacity);
                        }

                        ApplyCheckItemRules applyCheckItemRules = new ApplyCheckItemRules(new ApplyCheckItemDAO(session));
                        applyCheckItemRules.SetValidate(new ApplyCheckItemValidate());
                        applyCheckItemRules.DeletePatBloodTest(clsPatBloodApply.strApplyNum);

                        foreach (IHDPatBloodTest clsPatBloodTest in clsListPatBloodTest)
                        {
                            applyCheckItemRules.MergePatBloodTest(clsPatBloodTest);
                        }

                        nResult = 0;

                        // Commit happens only in this branch, after both child lists have been
                        // processed.
                        tx.Commit();
                    }
                    else
                    {
                        // When the update changes no rows, the transaction is rolled back and 1 is
                        // returned without touching capacity or test rows. For example, an apply
                        // number with no stored record leaves both lists unapplied, and StopSW
                        // still runs on this path.
                        nResult = 1;
                        tx.Rollback();
                    }

                    StopSW("IHDClinic.IHDWSBlood.UpdatePatBloodApplyInfo");
                    
                    return nResult;
                }
                catch (Exception excep)
                {
                    tx.Rollback();
                
                    AddErrorLog(excep);

                    throw new Exception(excep.TargetSite.ToString(), excep);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 查找配血信息
        /// </summary>
        /// <param name="strPatientID">患者编号</param>
        /// <param name="clsBloodMatchInfoList">配血信息</param>
        /// <returns>函数执行状态</returns>
        public int SearchBloodMatchInfo(string strPatientID, ref IHDBloodMatchInfoList clsBloodMatchInfoList)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;

                SearchListRules searchListRules = new SearchListRules(new SearchListDAO(session));
                searchListRules.SetValidate(new SearchListValidate());
                // Searches by patient ID through the search-list rules; the ref list is filled,
                // and a positive count gives 0.
                int nLine = searchListRules.SearchBloodMatchInfo(strPatientID, ref clsBloodMatchInfoList);
                if (nLine > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSBlood.SearchBloodMatchInfo");

                return nResult;
            }
            catch (Exception excep)
            {
                AddErrorLog(excep);

                throw new Exception(excep.TargetSite.ToString(), excep);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 查找取血信息
        /// </summary>
        /// <param name="strPatientID">患者编号</param>
        /// <param name="clsBloodRecInfoList">取血信息</param>
        /// <returns>函数执行状态</returns>
        public int SearchBloodRecInfo(string strPatientID, ref IHDBloodRecInfoList clsBloodRecInfoList)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;

                SearchListRules searchListRules = new SearchListRules(new SearchListDAO(session));
                searchListRules.SetValidate(new SearchListValidate());
                // Same shape as SearchBloodMatchInfo, with a fresh session and rules object,
                // calling SearchBloodRecInfo instead.
                int nLine = searchListRules.SearchBloodRecInfo(strPatientID, ref clsBloodRecInfoList);
                if (nLine > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSBlood.SearchBloodRecInfo");

                return nResult;
            }
            catch (Exception excep)
            {
                AddErrorLog(excep);

                throw new Exception(excep.TargetSite.ToString(), excep);
            }
            finally
            {
                session.Disconnect();
            }
        }
    }
}
