/*
 * Exposes outpatient clinical operations as service calls: querying clinic records, outpatient
 * medical records, prescriptions, treatments and orders, saving and editing them, allocating new
 * order and prescription numbers, and managing follow-up visit plans. Every call opens its own
 * NHibernate session, builds rules objects over DAOs bound to that session, attaches a validator
 * and delegates the work to them. The session is disconnected in a finally block on every path.
 * Write calls wrap all their steps in one transaction per call, rolling it back on any exception,
 * which is logged with AddErrorLog and rethrown wrapped. The int return is ERR_CODE_OK or 1, and
 * data travels back through ref parameters.
 */
using System;
using System.ServiceModel;

using TALLEREN.IService;
using TALLEREN.DataModel;
using DataDeal;
using ModelMapping;
using System.ServiceModel.Activation;
using TALLEREN.IHDASAccess.SmartHIS;
using TALLEREN.DataModel.Exceptions;
using DataDeal.His;
using NHibernate;
using DataDeal.IHDDiagTreatAdmin;
using DataDeal.IHDSystemInfo;
using DataDeal.IHDActCommon;
using DataDeal.IHDOutpBase;
using TALLEREN.ActCommon.Util;
using TALLEREN.DataModel.Interface;
using CAServerAdapter;

namespace TALLEREN.Service
{
    /// <summary>
    /// 诊疗DS对象。
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class DiagTreatAdminServer : IHDWSBase, IDiagTreatAdminService
    {
        /// <summary>
        /// 获取门诊病历清单
        /// </summary>
        /// <param name="clsClinicRecQry">查询条件</param>
        /// <param name="clsListClinicRec">查询结果</param>
        /// <returns></returns>
        public int GetClinicRecords(IHDClinicRecQry clsClinicRecQry, ref IHDClinicRecList clsListClinicRec)
        {
            // The session is taken before the try so that the finally block can always reach it;
            // if GetISession itself throws, no Disconnect runs and the exception is not logged
            // here.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                // Starts pessimistic: 1 is the failure code and is kept unless the rules layer
                // reports a positive count.
                int nResult = 1;


                // The DAO and the rules object share this call's session, so all reads go through
                // the same connection that the finally block releases.
                IHDClinicRecRules clsIHDClinicRecRules = new IHDClinicRecRules(new IHDClinicRecDAO(clsISession));
                clsIHDClinicRecRules.SetValidate(new IHDClinicRecValidate());

                // The rules layer fills clsListClinicRec through the ref parameter and returns a
                // count; the list is passed back to the caller even when the count is zero.
                int nRet = clsIHDClinicRecRules.GetClinicRecords(clsClinicRecQry, ref clsListClinicRec);

                // A positive count maps to ERR_CODE_OK; for example, 3 returns ERR_CODE_OK, while
                // 0 or a negative value leaves nResult at 1.
                if (nRet > 0)
                {
                    nResult = EnumErrorCode.ERR_CODE_OK;
                }

                // The label passed to StopSW identifies this call in the timing that StartSW
                // began.
                StopSW("OutpService.DiagTreatAdminServer.GetClinicRecords");

                return nResult;
            }
            catch (Exception ex)
            {
                // The original exception is logged before it is replaced, so its full details
                // reach the error log.
                AddErrorLog(ex);
                // The rethrown exception uses the failing method's signature from TargetSite as
                // its message and keeps the original as InnerException; TargetSite is dereferenced
                // directly.
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                // Disconnect runs on success and on failure, releasing the session's connection
                // after the result is produced or the exception starts to propagate.
                clsISession.Disconnect();
            }

        }

        /// <summary>
        /// 查询门诊病历
        /// </summary>
        /// <param name="clsOutpMRQry">查询条件</param>
        /// <param name="clsListOutpMR">查询结果</param>
        /// <returns></returns>
        public int GetOutpMRs(IHDOutpMRQry clsOutpMRQry, ref IHDOutpMRList clsListOutpMR)
        {
            // Same read pattern as GetClinicRecords, but over outpatient medical record rules and
            // DAO.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nResult = 1;


                IHDOutpMRRules clsIHDOutpMRRules = new IHDOutpMRRules(new IHDOutpMRDAO(clsISession));
                clsIHDOutpMRRules.SetValidate(new IHDOutpMRValidate());

                // The outcome is a count from the rules layer; the matching records arrive in
                // clsListOutpMR.
                int nRet = clsIHDOutpMRRules.GetOutpMRs(clsOutpMRQry, ref clsListOutpMR);

                if (nRet > 0)
                {
                    nResult = EnumErrorCode.ERR_CODE_OK;
                }

                StopSW("OutpService.DiagTreatAdminServer.GetOutpMRs");

                return nResult;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                clsISession.Disconnect();
            }

        }

        /// <summary>
        /// 保存门诊病历
        /// </summary>
        /// <param name="clsListOutpMR">门诊病历信息</param>
        /// <returns></returns>
        public int InsertOutpMRs(IHDOutpMRList clsListOutpMR)
        {
            // The insert uses a transaction so that all records in the list are saved together or
            // not at all.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            // The using block disposes the transaction after the inner finally has already
            // disconnected the session.
            using (ITransaction clsITransaction = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    // nResult starts at success here because no count is checked; only an
                    // exception signals failure.
                    int nResult = EnumErrorCode.ERR_CODE_OK;

                    // Inserts go through OutpMrRules and OutpMrDAO, which are different types from
                    // the IHDOutpMR pair used for the query in GetOutpMRs.
                    OutpMrRules clsOutpMrRules = new OutpMrRules(new OutpMrDAO(clsISession));
                    clsOutpMrRules.SetValidate(new OutpMrValidate());

                    // The return value of the insert is not examined; any failure must surface as
                    // an exception to trigger the rollback below.
                    clsOutpMrRules.InsertOutpMRs(clsListOutpMR);

                    //提交事务
                    clsITransaction.Commit();

                    StopSW("OutpService.DiagTreatAdminServer.InsertOutpMRs");

                    return nResult;
                }
                catch (Exception ex)
                {
                    // Rollback comes before logging and rethrowing, so no part of the list stays
                    // saved when any insert fails.
                    clsITransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }

        }

        /// <summary>
        /// 查询符合查询条件门诊处方(包含药品,开立人为null表示是表示无符合条件的记录)。
        /// </summary>
        /// <param name="clsListPresecQry">查询条件</param>
        /// <param name="clsListOutpPresc">查询结果</param>
        /// <returns></returns>
        public int SearchOutpPrescs(IHDPrescsQryList clsListPresecQry, ref IHDOutpPrescList clsListOutpPresc)
        {
            // Read-only search with no transaction; per the summary, a returned prescription with
            // a null prescriber means no record matched.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nResult = 1;


                IHDOutpPrescRules clsIHDOutpPrescRules = new IHDOutpPrescRules(new IHDOutpPrescDAO(clsISession));
                clsIHDOutpPrescRules.SetValidate(new IHDOutpPrescValidate());

                // The rules layer receives the whole query list at once and fills
                // clsListOutpPresc.
                int nRet = clsIHDOutpPrescRules.SearchOutpPrescs(clsListPresecQry, ref clsListOutpPresc);

                if (nRet > 0)
                {
                    nResult = EnumErrorCode.ERR_CODE_OK;
                }

                StopSW("OutpService.DiagTreatAdminServer.SearchOutpPrescs");

                return nResult;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                clsISession.Disconnect();
            }

        }

        /// <summary>
        /// 保存门诊处方
        /// </summary>
        /// <param name="clsListOutpPresc">门诊处方信息</param>
        /// <returns></returns>
        public int InsertOutpPrescs(IHDOutpPrescList clsListOutpPresc)
        {
            // Prescriptions are inserted as one transactional batch; the rules object receives the
            // whole list in a single call.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction clsITransaction = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nResult = EnumErrorCode.ERR_CODE_OK;

                    OutpPrescRules clsOutpPrescRules = new OutpPrescRules(new OutpPrescDAO(clsISession));
                    clsOutpPrescRules.SetValidate(new OutpPrescValidate());

                    // Any exception here cancels the whole batch through the catch block.
                    clsOutpPrescRules.InsertOutpPrescs(clsListOutpPresc);

                    //提交事务
                    clsITransaction.Commit();

                    StopSW("OutpService.DiagTreatAdminServer.InsertOutpPrescs");

                    return nResult;
                }
                catch (Exception ex)
                {
                    clsITransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }

        }

        /// <summary>
        /// 查询符合就诊日期和就诊次数的门诊治疗
        /// </summary>
        /// <param name="dtVisitDate">就诊日期</param>
        /// <param name="nVisitNO">就诊次数</param>
        /// <param name="clsListOutpTreat">门诊诊疗记录集合</param>
        /// <returns>0成功，1失败</returns>
        public int GetOutpTreats(DateTime dtVisitDate, int nVisitNO, ref IHDOutpTreatList clsListOutpTreat)
        {
            // Looks up treatments by visit date and visit number with no transaction, mapping a
            // positive count to success.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nResult = 1;


                OutpTreatRecRules clsOutpTreatRecRules = new OutpTreatRecRules(new OutpTreatRecDAO(clsISession));
                clsOutpTreatRecRules.SetValidate(new OutpTreatRecValidate());

                // Both keys are passed through unchanged; the date's time part is handled by the
                // rules layer.
                int nRet = clsOutpTreatRecRules.GetOutpTreats(dtVisitDate, nVisitNO, ref clsListOutpTreat);

                if (nRet > 0)
                {
                    nResult = EnumErrorCode.ERR_CODE_OK;
                }

                StopSW("OutpService.DiagTreatAdminServer.GetOutpTreats");

                return nResult;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 保存门诊处置信息。
        /// </summary>
        /// <param name="clsListOutpTreat"></param>
        /// <returns></returns>
        public int InsertOutpTreatList(IHDOutpTreatList clsListOutpTreat)
        {
            // Saves the whole treatment list in one transaction through OutpTreatRecRules.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction clsITransaction = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nResult = EnumErrorCode.ERR_CODE_OK;

                    OutpTreatRecRules clsOutpTreatRecRules = new OutpTreatRecRules(new OutpTreatRecDAO(clsISession));
                    clsOutpTreatRecRules.SetValidate(new OutpTreatRecValidate());

                    // The insert's result is not checked, so success is reported whenever no
                    // exception is raised.
                    clsOutpTreatRecRules.InsertOutpTreatList(clsListOutpTreat);

                    //提交事务
                    clsITransaction.Commit();

                    StopSW("OutpService.DiagTreatAdminServer.InsertOutpTreatList");

                    return nResult;
                }
                catch (Exception ex)
                {
                    clsITransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }

        }

        /// <summary>
        /// 获取门诊医嘱信息
        /// </summary>
        /// <param name="dtVisitDate">就诊日期</param>
        /// <param name="nVisitNO">就诊次数</param>
        /// <param name="clsOutpOrder">门诊个人医嘱信息</param>
        public int GetOutpOrders(DateTime dtVisitDate, int nVisitNO, ref IHDOutpOrder clsOutpOrder)
        {
            // Fills a single order object for the visit rather than a list; the result code
            // follows the positive-count rule.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nResult = 1;


                OutpOrdersRules clsOutpOrdersRules = new OutpOrdersRules(new OutpOrdersDAO(clsISession));
                clsOutpOrdersRules.SetValidate(new OutpOrdersValidate());

                // The order is returned through the ref parameter clsOutpOrder.
                int nRet = clsOutpOrdersRules.GetOutpOrders(dtVisitDate, nVisitNO, ref clsOutpOrder);

                if (nRet > 0)
                {
                    nResult = EnumErrorCode.ERR_CODE_OK;
                }

                StopSW("OutpService.DiagTreatAdminServer.GetOutpOrders");

                return nResult;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 保存门诊医嘱
        /// </summary>
        /// <param name="clsOutpOrder">门诊个人医嘱信息</param>
        public int InsertOutpOrders(ref IHDOutpOrder clsOutpOrder)
        {
            // Stamps the order with the database server's current date before inserting it, all in
            // one transaction.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction clsITransaction = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nResult = EnumErrorCode.ERR_CODE_OK;

                    OutpOrdersRules clsOutpOrdersRules = new OutpOrdersRules(new OutpOrdersDAO(clsISession));
                    clsOutpOrdersRules.SetValidate(new OutpOrdersValidate());
                    // SystemPolicyRules is bound to the same session, so the date query runs on
                    // the same connection as the insert.
                    SystemPolicyRules clsSystemPolicyRules = new SystemPolicyRules(new SystemPolicyDAO(clsISession));
                    clsSystemPolicyRules.SetValidate(new SystemPolicyValidate());
                    DateTime dtOrderDate = default(DateTime);
                    // GetDBSysDate writes the server date into dtOrderDate through ref; it starts
                    // at default(DateTime) and would stay there if the call left it unset.
                    clsSystemPolicyRules.GetDBSysDate(ref dtOrderDate);
                    // Any order date set by the caller is overwritten, and because clsOutpOrder is
                    // a ref parameter the stamped object is what the caller gets back.
                    clsOutpOrder.dtOrderDate = dtOrderDate;

                    // The insert runs only after the date is set, so the stored order carries the
                    // server date.
                    clsOutpOrdersRules.InsertOutpOrders(clsOutpOrder);

                    //提交事务
                    clsITransaction.Commit();

                    StopSW("OutpService.DiagTreatAdminServer.InsertOutpOrders");

                    return nResult;
                }
                catch (Exception ex)
                {
                    clsITransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 删除指定SERIAL_NO和ITEM_NO门诊处置信息。
        /// </summary>
        /// <param name="clsListOutpTreat">要删除的处置信息</param>
        /// <returns></returns>
        public int DeleteOutpTreat(IHDOutpTreatList clsListOutpTreat)
        {
            // Deletes each listed treatment by its serial number and item number; all deletions
            // share one transaction.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction clsITransaction = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    // Success is assumed; the delete results are not checked, so a row that
                    // matches nothing does not fail the call.
                    int nResult = EnumErrorCode.ERR_CODE_OK;

                    OutpTreatRecRules clsOutpTreatRecRules = new OutpTreatRecRules(new OutpTreatRecDAO(clsISession));
                    clsOutpTreatRecRules.SetValidate(new OutpTreatRecValidate());

                    // An empty list deletes nothing and still commits and returns ERR_CODE_OK.
                    foreach (IHDOutpTreat clsOutpTreat in clsListOutpTreat)
                    {
                        // nItemNO is nullable; reading .Value on a null item number throws
                        // InvalidOperationException, which rolls back every deletion made so far.
                        clsOutpTreatRecRules.DeleteOutpTreat(clsOutpTreat.strSerialNO, clsOutpTreat.nItemNO.Value);
                    }
                        
                    //提交事务
                    clsITransaction.Commit();

                    StopSW("OutpService.DiagTreatAdminServer.DeleteOutpTreat");

                    return nResult;
                }
                catch (Exception ex)
                {
                    clsITransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }

        }

        /// <summary>
        /// 修改门诊处置信息。
        /// </summary>
        /// <param name="clsListOutpTreat">处置信息</param>
        /// <returns></returns>
        public int UpdateOutpTreats(IHDOutpTreatList clsListOutpTreat)
        {
            // Updates each treatment in order and commits only if every update reports a positive
            // count.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction clsITransaction = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nResult = EnumErrorCode.ERR_CODE_OK;
                    // nRet starts at 0, so an empty list never enters the loop, takes the rollback
                    // branch and returns 1.
                    int nRet = 0;

                    OutpTreatRecRules clsOutpTreatRecRules = new OutpTreatRecRules(new OutpTreatRecDAO(clsISession));
                    clsOutpTreatRecRules.SetValidate(new OutpTreatRecValidate());

                    // Updates are applied one item at a time through the shared session.
                    foreach (IHDOutpTreat clsOutpTreat in clsListOutpTreat)
                    {
                        nRet = clsOutpTreatRecRules.UpdateOutpTreats(clsOutpTreat);

                        // The first update that changes nothing stops the loop, leaving nRet at
                        // that non-positive value for the check below.
                        if (nRet <= 0)
                        {
                            break;
                        }
                    }
                    // Only the last nRet is tested; it is positive only when every item reported a
                    // positive count, because the loop breaks at the first item that does not.
                    if (nRet > 0)
                    {
                        nResult = EnumErrorCode.ERR_CODE_OK;
                        //提交事务
                        clsITransaction.Commit();
                    }
                    else
                    {
                        // A failed update is reported by the return code 1 and a rollback rather
                        // than by an exception, so earlier successful updates in the list are
                        // undone.
                        nResult = 1;
                        //回滚事务
                        clsITransaction.Rollback();
                    }

                    StopSW("OutpService.DiagTreatAdminServer.UpdateOutpTreats");

                    return nResult;
                }
                catch (Exception ex)
                {
                    clsITransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }

        }

        /// <summary>
        /// 删除指定SERIAL_NO和ITEM_NO门诊处方(含处方药品)。
        /// </summary>
        /// <param name="clsListOutpPresc">要删除的处方信息</param>
        /// <returns></returns>
        public int DeleteOutpPresc(IHDOutpPrescList clsListOutpPresc)
        {
            // Deletes each listed prescription, including its drugs per the summary, by serial
            // number and item number, in one transaction.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction clsITransaction = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nResult = EnumErrorCode.ERR_CODE_OK;

                    OutpPrescRules clsOutpPrescRules = new OutpPrescRules(new OutpPrescDAO(clsISession));
                    clsOutpPrescRules.SetValidate(new OutpPrescValidate());

                    // As with treatments, the delete results are ignored and an empty list commits
                    // with ERR_CODE_OK.
                    foreach (IHDOutpPresc clsOutpPresc in clsListOutpPresc)
                    {
                        // A null nItemNO makes .Value throw, sending control to the rollback in
                        // the catch block.
                        clsOutpPrescRules.DeleteOutpPresc(clsOutpPresc.strSerialNO, clsOutpPresc.nItemNO.Value);
                    }
                    //提交事务
                    clsITransaction.Commit();

                    StopSW("OutpService.DiagTreatAdminServer.DeleteOutpPresc");

                    return nResult;
                }
                catch (Exception ex)
                {
                    clsITransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }

        }

        /// <summary>
        /// 修改门诊处方表信息
        /// </summary>
        /// <param name="clsListOutpPresc">门诊处方信息</param>
        /// <returns></returns>
        public int UpdateOutpPresc(IHDOutpPrescList clsListOutpPresc)
        {
            // Same all-or-nothing update rule as UpdateOutpTreats, applied to prescriptions.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction clsITransaction = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nResult = EnumErrorCode.ERR_CODE_OK;
                    int nRet = 0;

                    OutpPrescRules clsOutpPrescRules = new OutpPrescRules(new OutpPrescDAO(clsISession));
                    clsOutpPrescRules.SetValidate(new OutpPrescValidate());

                    // Each prescription is updated in list order; nRet holds the count from the
                    // most recent update.
                    foreach (IHDOutpPresc clsOutpPresc in clsListOutpPresc)
                    {
                        nRet = clsOutpPrescRules.UpdateOutpPresc(clsOutpPresc);

                        if (nRet <= 0)
                        {
                            break;
                        }
                    }
                    // For example, with three items where the second returns 0, the loop stops at
                    // the second and this branch rolls back the first update.
                    if (nRet > 0)
                    {
                        nResult = EnumErrorCode.ERR_CODE_OK;
                        //提交事务
                        clsITransaction.Commit();
                    }
                    else
                    {
                        // Failure here is signalled by the code 1, not by an exception, so the
                        // caller must check the return value.
                        nResult = 1;
                        //回滚事务
                        clsITransaction.Rollback();
                    }

                    StopSW("OutpService.DiagTreatAdminServer.UpdateOutpPresc");

                    return nResult;
                }
                catch (Exception ex)
                {
                    clsITransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }

        }

        /// <summary>
        /// 获取新的医嘱单号
        /// </summary>
        /// <param name="strSerialNo">医嘱单号</param>
        /// <returns>0成功，1失败</returns>
        public int FetchNewOutpOrderSeriesNo(ref string strSerialNo)
        {
            // Allocates a new order serial number through the rules layer, outside any
            // transaction.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nResult = 1;

                OutpOrdersRules clsOutpOrdersRules = new OutpOrdersRules(new OutpOrdersDAO(clsISession));
                clsOutpOrdersRules.SetValidate(new OutpOrdersValidate());

                // The new number is written into strSerialNo through ref; a non-positive result
                // returns 1, while strSerialNo still goes back to the caller with whatever value
                // the rules layer left in it.
                int nRet = clsOutpOrdersRules.FetchNewOutpOrderSeriesNo(ref strSerialNo);

                if (nRet > 0)
                {
                    nResult = EnumErrorCode.ERR_CODE_OK;
                }

                StopSW("OutpService.DiagTreatAdminServer.FetchNewOutpOrderSeriesNo");

                return nResult;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获取新的处方ID
        /// </summary>
        /// <param name="nPrescID">新的处方ID</param>
        /// <returns></returns>
        public int FetchNewOutpPrescID(ref int nPrescID)
        {
            // Allocates a new prescription ID; this is also served by OutpOrdersRules, not by the
            // prescription rules.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nResult = 1;

                OutpOrdersRules clsOutpOrdersRules = new OutpOrdersRules(new OutpOrdersDAO(clsISession));
                clsOutpOrdersRules.SetValidate(new OutpOrdersValidate());

                // nPrescID is filled through ref, and the result code follows the positive-count
                // rule.
                int nRet = clsOutpOrdersRules.FetchNewOutpPrescID(ref nPrescID);

                if (nRet > 0)
                {
                    nResult = EnumErrorCode.ERR_CODE_OK;
                }

                StopSW("OutpService.DiagTreatAdminServer.FetchNewOutpPrescID");

                return nResult;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 保存门诊诊疗信息
        /// </summary>
        /// <param name="clsListOutpPresc_Delete">要删除的处方信息</param>
        /// <param name="clsListOutpPresc_Insert">要新增的处方信息</param>
        /// <param name="clsListOutpPresc_Update">要修改的处方信息</param>
        /// <param name="clsListOutpTreat_Delete">要删除的处置信息</param>
        /// <param name="clsListOutpTreat_Insert">要新增的处置信息</param>
        /// <param name="clsListOutpTreat_Update">要修改的处置信息</param>
        /// <param name="bOutpOrder">是否保存个人医嘱</param>
        /// <param name="clsOutpOrder">个人医嘱信息</param>
        /// <param name="clsListActIndexTemp">需要修改的病历文件集合</param>
        /// <param name="clsListActIndex">需要创建的病历文件集合</param>
        /// <returns></returns>
        public int SaveOutpTreatAndPresc(IHDOutpPrescList clsListOutpPresc_Delete, IHDOutpPrescList clsListOutpPresc_Insert, IHDOutpPrescList clsListOutpPresc_Update, IHDOutpTreatList clsListOutpTreat_Delete, IHDOutpTreatList clsListOutpTreat_Insert, IHDOutpTreatList clsListOutpTreat_Update, bool bOutpOrder, ref IHDOutpOrder clsOutpOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            // Applies a complete set of treatment and prescription edits, plus an optional order,
            // as one transaction, so the visit's data is saved entirely or not at all.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction clsITransaction = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nResult = EnumErrorCode.ERR_CODE_OK;
                    int nRet = 0;

                    // All three rules objects share one session and therefore one transaction.
                    OutpTreatRecRules clsOutpTreatRecRules = new OutpTreatRecRules(new OutpTreatRecDAO(clsISession));
                    clsOutpTreatRecRules.SetValidate(new OutpTreatRecValidate());

                    OutpPrescRules clsOutpPrescRules = new OutpPrescRules(new OutpPrescDAO(clsISession));
                    clsOutpPrescRules.SetValidate(new OutpPrescValidate());

                    OutpOrdersRules clsOutpOrdersRules = new OutpOrdersRules(new OutpOrdersDAO(clsISession));
                    clsOutpOrdersRules.SetValidate(new OutpOrdersValidate());

                    // Deletions run first, treatments before prescriptions, so later inserts in
                    // the same call do not clash with rows being removed.
                    foreach (IHDOutpTreat clsOutpTreat in clsListOutpTreat_Delete)
                    {
                        // A null item number is rejected with IHDWSException before any .Value
                        // access; the catch block then rolls back and wraps it like any other
                        // exception.
                        if (!clsOutpTreat.nItemNO.HasValue)
                            throw new IHDWSException("clsOutptreat.nItemNO不允许为NULL");

                        clsOutpTreatRecRules.DeleteOutpTreat(clsOutpTreat.strSerialNO, clsOutpTreat.nItemNO.Value);
                    }

                    // Prescription deletions follow the same null check and rollback rule as
                    // treatment deletions.
                    foreach (IHDOutpPresc clsOutpPresc in clsListOutpPresc_Delete)
                    {
                        if (!clsOutpPresc.nItemNO.HasValue)
                            throw new IHDWSException("clsOutpPresc.nItemNO不允许为NULL");

                        clsOutpPrescRules.DeleteOutpPresc(clsOutpPresc.strSerialNO, clsOutpPresc.nItemNO.Value);
                    }

                    // Inserts follow the deletions: prescriptions first, then treatments; their
                    // results are not checked.
                    clsOutpPrescRules.InsertOutpPrescs(clsListOutpPresc_Insert);
                    // The insert lists are passed whole, so the rules layer is expected to cope
                    // with an empty list; a null list goes to it unchanged.
                    clsOutpTreatRecRules.InsertOutpTreatList(clsListOutpTreat_Insert);

                    // The order is saved only when bOutpOrder is true; otherwise clsOutpOrder is
                    // not touched and is passed back as received.
                    if (bOutpOrder)
                    {
                        SystemPolicyRules clsSystemPolicyRules = new SystemPolicyRules(new SystemPolicyDAO(clsISession));
                        clsSystemPolicyRules.SetValidate(new SystemPolicyValidate());
                        DateTime dtOrderDate = default(DateTime);
                        // The server date from GetDBSysDate becomes the order date, overriding any
                        // value sent by the client, as in InsertOutpOrders.
                        clsSystemPolicyRules.GetDBSysDate(ref dtOrderDate);
                        clsOutpOrder.dtOrderDate = dtOrderDate;

                        clsOutpOrdersRules.InsertOutpOrders(clsOutpOrder);
                    }

                    // Updates come last; unlike UpdateOutpPresc, a non-positive count here throws,
                    // so the whole save, including the earlier deletes and inserts, is rolled
                    // back.
                    foreach (IHDOutpPresc clsOutpPresc in clsListOutpPresc_Update)
                    {
                        nRet = clsOutpPrescRules.UpdateOutpPresc(clsOutpPresc);

                        // The message names the serial number and item number of the prescription
                        // that matched no row, which helps trace which item caused the rollback.
                        if (nRet <= 0)
                        {
                            throw new Exception("未查到门诊处方信息数据。" +
                                "SERIAL_NO: " + clsOutpPresc.strSerialNO + ", ITEM_NO: " + clsOutpPresc.nItemNO.ToString());
                        }
                    }

                    // Treatment updates follow the same rule: any item that updates nothing aborts
                    // the entire save.
                    foreach (IHDOutpTreat clsOutpTreat in clsListOutpTreat_Update)
                    {
                        nRet = clsOutpTreatRecRules.UpdateOutpTreats(clsOutpTreat);

                        if (nRet <= 0)
                        {
                            // The thrown exception is caught below, logged, and rethrown wrapped
                            // with the TargetSite message, with this message kept on the inner
                            // exception.
                            throw new Exception("未查到门诊处置信息数据。" +
                                "SERIAL_NO: " + clsOutpTreat.strSerialNO + ", ITEM_NO: " + clsOutpTreat.nItemNO.ToString());
                        }
                    }

                    //提交事务
                    clsITransaction.Commit();

                    StopSW("OutpService.DiagTreatAdminServer.UpdateOutpPresc");

                    return nResult;
                }
                catch (Exception ex)
                {
                    // One rollback undoes every delete, insert, order and update made in this
                    // call.
                    clsITransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }

        }
        #region 复诊随访计划
        /// <summary>
        /// 查询复诊随访计划信息
        /// </summary>
        /// <param name="clsFollowupVisitPlanQry">随访计划查询条件。客户端使用。</param>
        /// <param name="clsListFollowupVisitPlan">查询返回的随访计划列表。客户端使用。</param>
        /// <returns>结果，1:失败;0:成功。客户端使用。</returns>
        public int GetFollowupVisitPlanList(IHDFollowupVisitPlanQry clsFollowupVisitPlanQry, ref IHDFollowupVisitPlanList clsListFollowupVisitPlan)
        {
            // Reads follow-up visit plans and picks the rules object from the query's bQryItems
            // flag.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int nResult = 1;

                IHDFollowupVisitPlanRules clsFollowupVisitPlanRules = new IHDFollowupVisitPlanRules(new IHDFollowupVisitPlanDAO(clsISession));
                clsFollowupVisitPlanRules.SetValidate(new IHDFollowupVisitPlanValidate());
                FollowupVisitRules clsFollowupVisitRules = new FollowupVisitRules(new FollowupVisitDAO(clsISession));
                clsFollowupVisitRules.SetValidate(new FollowupVisitValidate());

                int nRet = 0;
                // When bQryItems is true the plans come back with their items through the plan
                // rules; otherwise a plain plan list comes from FollowupVisitRules.
                if (clsFollowupVisitPlanQry.bQryItems)
                {
                    // Both branches fill the same ref list, and the result code follows the
                    // positive-count rule.
                    nRet = clsFollowupVisitPlanRules.GetFollowupVisitPlanAndItemList(clsFollowupVisitPlanQry, ref clsListFollowupVisitPlan);
                }
                else
                {
                    // Both rules objects are built on every call, but only the one chosen by the
                    // flag is used.
                    nRet = clsFollowupVisitRules.GetFollowupVisitPlanList(clsFollowupVisitPlanQry, ref clsListFollowupVisitPlan);
                }
                
                if (nRet > 0)
                {
                    nResult = EnumErrorCode.ERR_CODE_OK;
                }

                StopSW("OutpService.DiagTreatAdminServer.GetOutpMRs");

                return nResult;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                clsISession.Disconnect();
            }

        }

        /// <summary>
        /// 保存复诊随访计划信息
        /// </summary>
        /// <param name="clsFollowupVisitPlan">复诊随访计划信息。客户端使用。</param>
        /// <returns></returns>
        public int SaveFollowupVisitPlan(ref IHDFollowupVisitPlan clsFollowupVisitPlan)
        {
            // Saves a plan with its items, creating a new plan when no plan number is given and
            // otherwise replacing the stored plan's items; all of it runs in one transaction.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction clsITransaction = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nResult = EnumErrorCode.ERR_CODE_OK;

                    FollowupVisitRules clsFollowupVisitRules = new FollowupVisitRules(new FollowupVisitDAO(clsISession));
                    clsFollowupVisitRules.SetValidate(new FollowupVisitValidate());
                    FollowupVisitItemsRules clsFollowupVisitItemsRules = new FollowupVisitItemsRules(new FollowupVisitItemsDAO(clsISession));
                    clsFollowupVisitItemsRules.SetValidate(new FollowupVisitItemsValidate());

                    string strPlanNo;
                    // A null or empty plan number marks a new plan; any other value is treated as
                    // an existing plan to update.
                    if (string.IsNullOrEmpty(clsFollowupVisitPlan.strPlanNo))
                    {
                        strPlanNo = string.Empty;
                        // The new plan number is allocated inside the transaction, so a later
                        // failure rolls back the inserts.
                        clsFollowupVisitRules.FetchFollowupVisitPlanNo(ref strPlanNo);
                        clsFollowupVisitPlan.strPlanNo = strPlanNo;

                        // The plan gets its number before it is inserted, and the caller receives
                        // that number through the ref parameter.
                        clsFollowupVisitRules.InsertFollowupVisitPlan(clsFollowupVisitPlan);

                        // Every item is stamped with the new plan number before its insert; a null
                        // item list makes foreach throw, which rolls back the plan insert.
                        foreach (IHDFollowupVisitPlanItem clsFollowupVisitPlanItem in clsFollowupVisitPlan.clsListFollowupVisitPlanItem)
                        {
                            clsFollowupVisitPlanItem.strPlanNo = strPlanNo;

                            clsFollowupVisitItemsRules.InsertFollowupVisitPlanItem(clsFollowupVisitPlanItem);
                        }

                    }
                    else
                    {
                        // For an existing plan the header is updated in place.
                        clsFollowupVisitRules.UpdateFollowupVisitPlan(clsFollowupVisitPlan);

                        // All items of the plan are deleted and then re-inserted from the
                        // submitted list, so items missing from the list are removed and the
                        // stored items end up matching the submitted ones.
                        clsFollowupVisitItemsRules.DeleteFollowupVisitPlanItem(clsFollowupVisitPlan.strPlanNo);

                        // In this branch each item is stamped with the plan's number so that it
                        // links to the plan being updated.
                        foreach (IHDFollowupVisitPlanItem clsFollowupVisitPlanItem in clsFollowupVisitPlan.clsListFollowupVisitPlanItem)
                        {
                            clsFollowupVisitPlanItem.strPlanNo = clsFollowupVisitPlan.strPlanNo;
                         
                            clsFollowupVisitItemsRules.InsertFollowupVisitPlanItem(clsFollowupVisitPlanItem);
                        }
                    }

                    //提交事务
                    clsITransaction.Commit();
                    StopSW("OutpService.DiagTreatAdminServer.GetOutpMRs");
                    return nResult;
                }
                catch (Exception ex)
                {
                    clsITransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 终止复诊随访计划
        /// </summary>
        /// <param name="strPlanNo">随访计划号。客户端使用。</param>
        /// <returns>成功失败标志。客户端使用。0：成功，1：失败。</returns>
        public int StopFollowupVisitPlan(string strPlanNo)
        {
            // Marks a plan as stopped by updating its items with status STOPED.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction clsITransaction = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nResult = 1;

                    FollowupVisitItemsRules clsFollowupVisitItemsRules = new FollowupVisitItemsRules(new FollowupVisitItemsDAO(clsISession));
                    clsFollowupVisitItemsRules.SetValidate(new FollowupVisitItemsValidate());

                    // The update object carries only the plan number and the status; the rules
                    // layer decides which rows and columns that touches.
                    IHDFollowupVisitPlanItem clsFollowupVisitPlanItem = new IHDFollowupVisitPlanItem();
                    clsFollowupVisitPlanItem.strPlanNo = strPlanNo;
                    clsFollowupVisitPlanItem.eFollowupVisitStatus = IHDEnumFollowupVisitStatus.STOPED;
                    int nRet = clsFollowupVisitItemsRules.UpdateFollowupVisitPlanItem(clsFollowupVisitPlanItem);

                    // The transaction commits whether or not any row changed; a non-positive count
                    // only changes the return value to 1.
                    if (nRet > 0)
                    {
                        nResult = EnumErrorCode.ERR_CODE_OK;
                    }
                    //提交事务
                    clsITransaction.Commit();

                    StopSW("OutpService.DiagTreatAdminServer.GetOutpMRs");

                    return nResult;
                }
                catch (Exception ex)
                {
                    clsITransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 开始复诊
        /// </summary>
        /// <param name="strPlanNo">随访计划号。客户端使用。</param>
        /// <param name="nPlanItemNo">随访计划项目号。客户端使用。</param>
        /// <param name="nVisitNo">就诊次数。客户端使用。</param>
        /// <param name="dtVisitDateTime">就诊时间。客户端使用。</param>
        /// <returns>成功失败标志。客户端使用。0：成功，1：失败。</returns>
        public int StartFollowupVisit(string strPlanNo, int? nPlanItemNo, int? nVisitNo, DateTime? dtVisitDateTime)
        {
            // Marks a plan item as being visited and records the visit number and time on it.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction clsITransaction = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nResult = 1;

                    FollowupVisitItemsRules clsFollowupVisitItemsRules = new FollowupVisitItemsRules(new FollowupVisitItemsDAO(clsISession));
                    clsFollowupVisitItemsRules.SetValidate(new FollowupVisitItemsValidate());

                    // The nullable arguments are copied as given, so a null item number, visit
                    // number or time reaches the rules layer unchanged.
                    IHDFollowupVisitPlanItem clsFollowupVisitPlanItem = new IHDFollowupVisitPlanItem();
                    clsFollowupVisitPlanItem.strPlanNo = strPlanNo;
                    clsFollowupVisitPlanItem.nPlanItemNo = nPlanItemNo;
                    clsFollowupVisitPlanItem.nVisitNo = nVisitNo;
                    clsFollowupVisitPlanItem.dtVisitDateTime = dtVisitDateTime;
                    // VISITING is the status set when a follow-up visit begins; EndFollowupVisit
                    // later sets VISITED on the same plan and item numbers.
                    clsFollowupVisitPlanItem.eFollowupVisitStatus = IHDEnumFollowupVisitStatus.VISITING;
                    // As in StopFollowupVisitPlan, commit happens regardless of the count, and
                    // only the return code reflects whether anything was updated.
                    int nRet = clsFollowupVisitItemsRules.UpdateFollowupVisitPlanItem(clsFollowupVisitPlanItem);

                    if (nRet > 0)
                    {
                        nResult = EnumErrorCode.ERR_CODE_OK;
                    }
                    //提交事务
                    clsITransaction.Commit();

                    StopSW("OutpService.DiagTreatAdminServer.GetOutpMRs");

                    return nResult;
                }
                catch (Exception ex)
                {
                    clsITransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 结束复诊
        /// </summary>
        /// <param name="strPlanNo">随访计划号。客户端使用。</param>
        /// <param name="nPlanItemNo">随访计划项目号。客户端使用。</param>
        /// <returns>成功失败标志。客户端使用。0：成功，1：失败。</returns>
        public int EndFollowupVisit(string strPlanNo, int? nPlanItemNo)
        {
            // Marks a plan item as visited; only the plan number, item number and status are set
            // on the update object.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction clsITransaction = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nResult = 1;

                    FollowupVisitItemsRules clsFollowupVisitItemsRules = new FollowupVisitItemsRules(new FollowupVisitItemsDAO(clsISession));
                    clsFollowupVisitItemsRules.SetValidate(new FollowupVisitItemsValidate());

                    IHDFollowupVisitPlanItem clsFollowupVisitPlanItem = new IHDFollowupVisitPlanItem();
                    clsFollowupVisitPlanItem.strPlanNo = strPlanNo;
                    clsFollowupVisitPlanItem.nPlanItemNo = nPlanItemNo;
                    // VISITED follows VISITING from StartFollowupVisit; this method sets it
                    // without checking the item's current status.
                    clsFollowupVisitPlanItem.eFollowupVisitStatus = IHDEnumFollowupVisitStatus.VISITED;
                    // The positive-count rule decides the return code, and the transaction commits
                    // on any non-exception outcome.
                    int nRet = clsFollowupVisitItemsRules.UpdateFollowupVisitPlanItem(clsFollowupVisitPlanItem);

                    if (nRet > 0)
                    {
                        nResult = EnumErrorCode.ERR_CODE_OK;
                    }
                    //提交事务
                    clsITransaction.Commit();

                    StopSW("OutpService.DiagTreatAdminServer.GetOutpMRs");

                    return nResult;
                }
                catch (Exception ex)
                {
                    clsITransaction.Rollback();
                    AddErrorLog(ex);
                    // Every follow-up method reports an exception the same way: rollback, log,
                    // then a wrapped rethrow.
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }
        #endregion 复诊随访计划
    }
}
