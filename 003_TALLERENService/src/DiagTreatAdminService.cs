/*
 * Serves the outpatient diagnosis-and-treatment operations: clinic visit records, outpatient
 * medical records, prescriptions, treatments, orders, number and ID allocation, and follow-up
 * visit plans. Each method opens an NHibernate session, calls StartSW, builds a rules object over
 * a DAO bound to that session, attaches a validator, delegates to it, and calls StopSW with a
 * label before returning. Read and allocation methods run without a transaction, while every write
 * method runs in one transaction that commits on success and rolls back in its catch. Success is
 * reported as 0, and reads return 1 when the rules give no positive result. Any exception is
 * logged through AddErrorLog and rethrown as a new Exception whose message is the TargetSite text,
 * with the original kept as InnerException.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using NHibernate;

using TALLEREN.DataModel;
using TALLEREN.IService;

using DataDeal.IHDHospitalDict;
using DataDeal.IHDDiagTreatAdmin;
using DataDeal.IHDSystemInfo;
using DataDeal;

using TALLEREN.Service.ActIndex;

namespace TALLEREN.Service
{
    /// <summary>
    /// The attribute allows, but does not require, hosting with ASP.NET compatibility mode on.
    /// StartSW, StopSW and AddErrorLog are not defined in this class and come through IHDWSBase.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class DiagTreatAdminService : IHDWSBase, IDiagTreatAdminService
    {
        #region IDiagTreatAdminService 成员

        /// <summary>
        /// 门诊挂号就诊记录查询服务
        /// </summary>
        public int GetClinicRecords(IHDClinicRecQry clsClinicRecQry, ref IHDClinicRecList clsListClinicRec)
        {
            // The session is taken before the try so that finally can disconnect it. A failure
            // inside GetISession itself escapes without reaching AddErrorLog, because the catch
            // does not cover that line.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                // nRst starts at 1 and becomes 0 only when the rules return a positive value. For
                // example, a return of 4 gives 0, while 0 or -1 gives 1. An empty result is
                // therefore reported as 1, not as an exception.
                int nRst = 1;
                IHDClinicRecRules clsClinicRecRules = new IHDClinicRecRules(new IHDClinicRecDAO(session));
                clsClinicRecRules.SetValidate(new IHDClinicRecValidate());
                // The rules object fills the result list through the ref parameter. The service
                // only maps its return code.
                int nRetCode = clsClinicRecRules.GetClinicRecords(clsClinicRecQry, ref clsListClinicRec);
                if (nRetCode > 0) nRst = 0;

                StopSW("OutpService.DiagTreatAdminServer.GetClinicRecords");
                return nRst;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                // The wrapper replaces the message with ex.TargetSite text, which is the signature
                // of the method that threw. Callers must read InnerException for the original
                // message and exception type.
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                // Disconnect releases the session's database connection on both the success and
                // failure paths. The session object itself is not closed or disposed here.
                session.Disconnect();
            }
            
        }

        /// <summary>
        /// 获取门诊记录信息服务
        /// </summary>
        public int GetOutpMRs(IHDOutpMRQry clsOutpMRQry, ref IHDOutpMRList clsListOutpMR)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRst = 1;
                // Reads go through the IHD-prefixed rules and DAO classes. InsertOutpMRs below
                // writes through OutpMrRules and OutpMrDAO instead.
                IHDOutpMRRules clsOutpMRRules = new IHDOutpMRRules(new IHDOutpMRDAO(session));
                clsOutpMRRules.SetValidate(new IHDOutpMRValidate());
                // Same 0/1 mapping as GetClinicRecords. The records come back through the ref
                // list.
                int nRetCode = clsOutpMRRules.GetOutpMRs(clsOutpMRQry, ref clsListOutpMR);
                if (nRetCode > 0) nRst = 0;

                StopSW("OutpService.DiagTreatAdminServer.GetOutpMRs");
                return nRst;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 保存门诊病历列表
        /// </summary>
        public int InsertOutpMRs(IHDOutpMRList clsListOutpMR)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            // The transaction is begun on the same session that the DAO receives. All inserts from
            // the list therefore commit or roll back together.
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRst;
                    OutpMrRules clsOutpMRRules = new OutpMrRules(new OutpMrDAO(session));
                    clsOutpMRRules.SetValidate(new OutpMrValidate());
                    // The insert returns nothing that is checked. nRst is 0 on any path that
                    // reaches Commit, so success means only that nothing threw.
                    clsOutpMRRules.InsertOutpMRs(clsListOutpMR);
                    nRst = 0;
                    // Commit sits inside the try. A failure while committing also reaches the
                    // catch and triggers Rollback.
                    transaction.Commit();
                    StopSW("OutpService.DiagTreatAdminServer.InsertOutpMRs");
                    return nRst;
                }
                catch (Exception ex)
                {
                    // Rollback runs before logging and rewrapping. The database work is undone
                    // before the caller sees the exception.
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 门诊处方查询服务
        /// </summary>
        public int SearchOutpPrescs(IHDPrescsQryList clsListPresecQry, ref IHDOutpPrescList clsListOutpPresc)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRst = 1;
                // Searches use IHDOutpPrescRules. InsertOutpPrescs, DeleteOutpPresc and
                // UpdateOutpPresc use OutpPrescRules and OutpPrescDAO, all on a session of their
                // own call.
                IHDOutpPrescRules clsOutpPrescRules = new IHDOutpPrescRules(new IHDOutpPrescDAO(session));
                clsOutpPrescRules.SetValidate(new IHDOutpPrescValidate());
                // The input is a list of queries. How they combine is left to the rules object,
                // and the service only turns its positive result into 0.
                int nRetCode = clsOutpPrescRules.SearchOutpPrescs(clsListPresecQry, ref clsListOutpPresc);
                if (nRetCode > 0) nRst = 0;

                StopSW("OutpService.DiagTreatAdminServer.SearchOutpPrescs");
                return nRst;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 保存门诊处方列表
        /// </summary>
        public int InsertOutpPrescs(IHDOutpPrescList clsListOutpPresc)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRst;
                    OutpPrescRules clsOutpPrescRules = new OutpPrescRules(new OutpPrescDAO(session));
                    clsOutpPrescRules.SetValidate(new OutpPrescValidate());
                    // The whole prescription list goes to the rules object in one call. An
                    // exception from any entry rolls back every earlier insert of this call.
                    clsOutpPrescRules.InsertOutpPrescs(clsListOutpPresc);
                    nRst = 0;
                    transaction.Commit();
                    StopSW("OutpService.DiagTreatAdminServer.InsertOutpPrescs");
                    return nRst;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 门诊处置查询服务(根据就诊日期及就诊号)
        /// </summary>
        public int GetOutpTreats(DateTime dtVisitDate, int nVisitNO, ref IHDOutpTreatList clsListOutpTreat)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRst = 1;
                // Treatments are both read and written through OutpTreatRecRules.
                OutpTreatRecRules clsOutpTreatRecRules = new OutpTreatRecRules(new OutpTreatRecDAO(session));
                clsOutpTreatRecRules.SetValidate(new OutpTreatRecValidate());
                // The visit is identified by visit date plus visit number, both passed to the
                // rules unchanged.
                int nRetCode = clsOutpTreatRecRules.GetOutpTreats(dtVisitDate, nVisitNO, ref clsListOutpTreat);
                if (nRetCode > 0) nRst = 0;

                StopSW("OutpService.DiagTreatAdminServer.GetOutpTreats");
                return nRst;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 新增门诊处置信息
        /// </summary>
        public int InsertOutpTreatList(IHDOutpTreatList clsListOutpTreat)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRst;
                    OutpTreatRecRules clsOutpTreatRecRules = new OutpTreatRecRules(new OutpTreatRecDAO(session));
                    clsOutpTreatRecRules.SetValidate(new OutpTreatRecValidate());
                    // As with prescriptions, the list is inserted in one rules call inside the
                    // transaction, and only an exception makes the result differ from 0.
                    clsOutpTreatRecRules.InsertOutpTreatList(clsListOutpTreat);
                    nRst = 0;
                    transaction.Commit();
                    StopSW("OutpService.DiagTreatAdminServer.InsertOutpTreatList");
                    return nRst;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 条形(绿单)医嘱查询(根据患者就诊号和日期)
        /// </summary>
        public int GetOutpOrders(DateTime dtVisitDate, int nVisitNO, ref IHDOutpOrder clsOutpOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRst = 1;
                OutpOrdersRules clsOutpOrdersRules = new OutpOrdersRules(new OutpOrdersDAO(session));
                clsOutpOrdersRules.SetValidate(new OutpOrdersValidate());
                // A single IHDOutpOrder, not a list, is returned through ref for the given visit
                // date and visit number.
                int nRetCode = clsOutpOrdersRules.GetOutpOrders(dtVisitDate, nVisitNO, ref clsOutpOrder);
                if (nRetCode > 0) nRst = 0;

                StopSW("OutpService.DiagTreatAdminServer.GetOutpOrders");
                return nRst;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 新增门诊医嘱
        /// </summary>
        public int InsertOutpOrders(ref IHDOutpOrder clsOutpOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRst;
                    OutpOrdersRules clsOutpOrdersRules = new OutpOrdersRules(new OutpOrdersDAO(session));
                    clsOutpOrdersRules.SetValidate(new OutpOrdersValidate());

                    // The order date comes from SystemPolicyRules.GetDBSysDate on the same
                    // session. It is not taken from the caller, and it overwrites any dtOrderDate
                    // the caller sent.
                    SystemPolicyRules clsSysPolRules = new SystemPolicyRules(new SystemPolicyDAO(session));
                    clsSysPolRules.SetValidate(new SystemPolicyValidate());
                    // dtCurDate starts as DateTime's default value. The return code of
                    // GetDBSysDate is not checked, so the stamped date is whatever that call
                    // leaves in the ref variable.
                    DateTime dtCurDate = new DateTime();
                    clsSysPolRules.GetDBSysDate(ref dtCurDate);
                    // Stamping must happen before InsertOutpOrders so that the inserted row
                    // carries the date. Because the parameter is ref, the caller also gets the
                    // stamped date back.
                    clsOutpOrder.dtOrderDate = dtCurDate;

                    clsOutpOrdersRules.InsertOutpOrders(clsOutpOrder);
                    nRst = 0;
                    transaction.Commit();
                    StopSW("OutpService.DiagTreatAdminServer.InsertOutpOrders");
                    return nRst;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 清空一组门诊处置
        /// </summary>
        public int DeleteOutpTreat(IHDOutpTreatList clsListOutpTreat)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRst;
                    OutpTreatRecRules clsOutpTreatRecRules = new OutpTreatRecRules(new OutpTreatRecDAO(session));
                    clsOutpTreatRecRules.SetValidate(new OutpTreatRecValidate());
                    // Each entry is deleted by its serial number and item number. Delete results
                    // are not checked, so only an exception stops the loop, and the catch then
                    // rolls back the deletions already made. An empty list commits nothing and
                    // returns 0.
                    foreach (IHDOutpTreat clsOutpTreat in clsListOutpTreat)
                    {
                        clsOutpTreatRecRules.DeleteOutpTreat(clsOutpTreat.strSerialNO, clsOutpTreat.nItemNO);
                    }
                    nRst = 0;
                    transaction.Commit();
                    StopSW("OutpService.DiagTreatAdminServer.DeleteOutpTreat");
                    return nRst;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 批量修改门诊处置项目服务
        /// </summary>
        public int UpdateOutpTreats(IHDOutpTreatList clsListOutpTreat)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {

                    StartSW();
                    int nRst;
                    // nRetCode starts at 0, so an empty list falls to the rollback branch below
                    // and returns 1.
                    int nRetCode = 0;
                    OutpTreatRecRules clsOutpTreatRules = new OutpTreatRecRules(new OutpTreatRecDAO(session));
                    clsOutpTreatRules.SetValidate(new OutpTreatRecValidate());
                    foreach (IHDOutpTreat clsOutpTreat in clsListOutpTreat)
                    {
                        nRetCode = clsOutpTreatRules.UpdateOutpTreats(clsOutpTreat);
                        // The first item whose update returns 0 or less stops the loop. For
                        // example, with three items where the second returns 0, the third is never
                        // tried and the first item's update is rolled back.
                        if (nRetCode <= 0) break;
                    }
                    // Only the last return value is tested. After a break that value is the
                    // failing one, so Commit happens only when every item returned a positive
                    // value.
                    if (nRetCode > 0)
                    {
                        nRst = 0;
                        transaction.Commit();
                    }
                    else
                    {
                        nRst = 1;
                        // This failure path rolls back without an exception. Nothing is logged and
                        // the caller sees only 1.
                        transaction.Rollback();
                    }
                    StopSW("OutpService.DiagTreatAdminServer.UpdateOutpTreats");
                    return nRst;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 清空一组门诊处方
        /// </summary>
        public int DeleteOutpPresc(IHDOutpPrescList clsListOutpPresc)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRst;
                    OutpPrescRules clsOutpPrescRules = new OutpPrescRules(new OutpPrescDAO(session));
                    clsOutpPrescRules.SetValidate(new OutpPrescValidate());
                    // Works like DeleteOutpTreat for prescriptions. Unchecked delete results, an
                    // empty list commits and returns 0, and an exception undoes earlier deletions.
                    foreach (IHDOutpPresc clsOutpPresc in clsListOutpPresc)
                    {
                        clsOutpPrescRules.DeleteOutpPresc(clsOutpPresc.strSerialNO, clsOutpPresc.nItemNO);
                    }
                    nRst = 0;
                    transaction.Commit();
                    StopSW("OutpService.DiagTreatAdminServer.DeleteOutpPresc");
                    return nRst;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 批量修改门诊处方项目服务
        /// </summary>
        public int UpdateOutpPresc(IHDOutpPrescList clsListOutpPresc)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRst;
                    // Works like UpdateOutpTreats. An empty list or any non-positive result rolls
                    // back the batch and returns 1 without logging.
                    int nRetCode = 0;
                    OutpPrescRules clsOutpPrescRules = new OutpPrescRules(new OutpPrescDAO(session));
                    clsOutpPrescRules.SetValidate(new OutpPrescValidate());
                    foreach (IHDOutpPresc clsOutpPresc in clsListOutpPresc)
                    {
                        nRetCode = clsOutpPrescRules.UpdateOutpPresc(clsOutpPresc);
                        // The loop breaks on the first prescription that updates no row, leaving
                        // later prescriptions untouched.
                        if (nRetCode <= 0) break;
                    }
                    if (nRetCode > 0)
                    {
                        nRst = 0;
                        transaction.Commit();
                    }
                    else
                    {
                        nRst = 1;
                        transaction.Rollback();
                    }
                    StopSW("OutpService.DiagTreatAdminServer.UpdateOutpPresc");
                    return nRst;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 获取新的门诊医嘱流水号
        /// </summary>        
        /// <param name="strSerialNo">返回的流水号</param>        
        public int FetchNewOutpOrderSeriesNo(ref string strSerialNo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRst = 1;
                OutpOrdersRules clsOutpOrdersRules = new OutpOrdersRules(new OutpOrdersDAO(session));
                clsOutpOrdersRules.SetValidate(new OutpOrdersValidate());
                // The new serial number arrives through the ref string. No transaction is opened
                // for the allocation.
                int nRetCode = clsOutpOrdersRules.FetchNewOutpOrderSeriesNo(ref strSerialNo);
                if (nRetCode > 0) nRst = 0;

                StopSW("OutpService.DiagTreatAdminServer.FetchNewOutpOrderSeriesNo");
                return nRst;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取新的门诊处方ID
        /// </summary>        
        /// <param name="nPrescID">返回的门诊处方ID</param>        
        public int FetchNewOutpPrescID(ref int nPrescID)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRst = 1;
                OutpOrdersRules clsOutpOrdersRules = new OutpOrdersRules(new OutpOrdersDAO(session));
                clsOutpOrdersRules.SetValidate(new OutpOrdersValidate());
                // Prescription IDs are allocated through OutpOrdersRules, the same rules class
                // that allocates order serial numbers, not through the prescription rules.
                int nRetCode = clsOutpOrdersRules.FetchNewOutpPrescID(ref nPrescID);
                if (nRetCode > 0) nRst = 0;

                StopSW("OutpService.DiagTreatAdminServer.FetchNewOutpPrescID");
                return nRst;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 保存门诊处方、门诊处置和门诊医嘱信息服务
        /// </summary>
        /// <param name="bOutpOrder">是否同时保存门诊医嘱</param>
        /// <param name="clsOutpOrder">门诊医嘱</param>
        /// <param name="clsListActIndexTemp">病历临时索引信息</param>
        /// <param name="clsListActIndex">病历索引信息</param>
        public int SaveOutpTreatAndPresc(IHDOutpPrescList clsListOutpPresc_Delete, IHDOutpPrescList clsListOutpPresc_Insert,
            IHDOutpPrescList clsListOutpPresc_Update, IHDOutpTreatList clsListOutpTreat_Delete, IHDOutpTreatList clsListOutpTreat_Insert,
            IHDOutpTreatList clsListOutpTreat_Update, bool bOutpOrder, ref IHDOutpOrder clsOutpOrder, 
            IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            // One transaction covers every step below. A failure anywhere, including the index
            // write, rolls back all deletes, inserts and updates made in this call.
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRst = 1;
                    int nRetCode = 0;
                    OutpTreatRecRules rulesTreat = new OutpTreatRecRules(new OutpTreatRecDAO(session));
                    rulesTreat.SetValidate(new OutpTreatRecValidate());
                    OutpPrescRules rulesPresc = new OutpPrescRules(new OutpPrescDAO(session));
                    rulesPresc.SetValidate(new OutpPrescValidate());
                    OutpOrdersRules rulesOutpOrders = new OutpOrdersRules(new OutpOrdersDAO(session));
                    rulesOutpOrders.SetValidate(new OutpOrdersValidate());
                    // The order is fixed: treatment deletes, prescription deletes, prescription
                    // inserts, treatment inserts, the optional order, prescription updates,
                    // treatment updates, then the index write, all on the shared session.
                    foreach (IHDOutpTreat clsOutpTreat in clsListOutpTreat_Delete)
                    {
						// A null item number throws before that item's delete, and the catch rolls
						// back the deletes already done in this loop. The int cast below is only
						// reached when a value is present.
						if(!clsOutpTreat.nItemNO.HasValue) throw new IHDWSException("clsOutptreat.nItemNO不允许为NULL");
                        rulesTreat.DeleteOutpTreat(clsOutpTreat.strSerialNO, (int)clsOutpTreat.nItemNO);
                    }
                    foreach (IHDOutpPresc clsOutpPresc in clsListOutpPresc_Delete)
                    {
						// Same null guard as for treatments. The thrown IHDWSException is caught
						// and rewrapped like any other exception.
						if(!clsOutpPresc.nItemNO.HasValue) throw new IHDWSException("clsOutpPresc.nItemNO不允许为NULL");
                        rulesPresc.DeleteOutpPresc(clsOutpPresc.strSerialNO, (int)clsOutpPresc.nItemNO);
                    }

                    // The insert lists are handed whole to the rules objects, and their outcomes
                    // count only through exceptions.
                    rulesPresc.InsertOutpPrescs(clsListOutpPresc_Insert);
                    rulesTreat.InsertOutpTreatList(clsListOutpTreat_Insert);
                    // When bOutpOrder is false, clsOutpOrder is neither read nor changed, and no
                    // date is fetched.
                    if (bOutpOrder == true)
                    {
                        SystemPolicyRules clsSysPolRules = new SystemPolicyRules(new SystemPolicyDAO(session));
                        clsSysPolRules.SetValidate(new SystemPolicyValidate());
                        DateTime dtCurDate = new DateTime();
                        clsSysPolRules.GetDBSysDate(ref dtCurDate);
                        // The order date is stamped from GetDBSysDate as in InsertOutpOrders and
                        // returned to the caller through the ref parameter.
                        clsOutpOrder.dtOrderDate = dtCurDate;
                        rulesOutpOrders.InsertOutpOrders(clsOutpOrder);
                    }
                    foreach (IHDOutpPresc clsOutpPresc in clsListOutpPresc_Update)
                    {
                        nRetCode = rulesPresc.UpdateOutpPresc(clsOutpPresc);
                        // Unlike UpdateOutpPresc, a non-positive result throws instead of
                        // returning 1, so the whole save rolls back and the error is logged. The
                        // message carries the SERIAL_NO and ITEM_NO but ends up as the
                        // InnerException after the catch rewraps it.
                        if (nRetCode <= 0)
                        {
                            throw new Exception("未查到门诊处方信息数据。SERIAL_NO: " + clsOutpPresc.strSerialNO + ", ITEM_NO: " + clsOutpPresc.nItemNO.ToString());
                        }
                    }
                    foreach (IHDOutpTreat clsOutpTreat in clsListOutpTreat_Update)
                    {
                        // Treatment updates follow the same rule. Any item that updates no row
                        // aborts the entire save, including the prescription work already done.
                        nRetCode = rulesTreat.UpdateOutpTreats(clsOutpTreat);
                        if (nRetCode <= 0)
                        {
                            throw new Exception("未查到门诊处置信息数据。SERIAL_NO: " + clsOutpTreat.strSerialNO + ", ITEM_NO: " + clsOutpTreat.nItemNO.ToString());
                        }
                    }
                    // 写病历索引
                    ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                    // nRst is set only after WriteActIndex returns. That call goes through
                    // ActServiceAccess.Instance rather than the session, and if it throws, the
                    // catch rolls back the session's transaction.
                    nRst = 0;
                    transaction.Commit();
                    // The label passed to StopSW is the one also used by UpdateOutpPresc.
                    StopSW("OutpService.DiagTreatAdminServer.UpdateOutpPresc");
                    return nRst;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        #region 慢病管理

        /// <summary>
        /// 查询随访计划列表，随访计划行项目列表
        /// </summary>
        public int GetFollowupVisitPlanList(IHDFollowupVisitPlanQry clsFollowupVisitPlanQry, ref IHDFollowupVisitPlanList clsListFollowupVisitPlan)
        {

            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRst = 1;
                // Both rules objects are built on every call, though only one is used, chosen by
                // bQryItems below.
                IHDFollowupVisitPlanRules clsRules = new IHDFollowupVisitPlanRules(new IHDFollowupVisitPlanDAO(session));
                clsRules.SetValidate(new IHDFollowupVisitPlanValidate());

                FollowupVisitRules clsFollowupVisitRules = new FollowupVisitRules(new FollowupVisitDAO(session));
                clsFollowupVisitRules.SetValidate(new FollowupVisitValidate());

                int nRetCode = 0;
                // When bQryItems is true, GetFollowupVisitPlanAndItemList is called on
                // IHDFollowupVisitPlanRules. Otherwise GetFollowupVisitPlanList is called on
                // FollowupVisitRules. Both fill the same ref list.
                if (clsFollowupVisitPlanQry.bQryItems)
                    nRetCode = clsRules.GetFollowupVisitPlanAndItemList(clsFollowupVisitPlanQry, ref clsListFollowupVisitPlan);
                else
                    nRetCode = clsFollowupVisitRules.GetFollowupVisitPlanList(clsFollowupVisitPlanQry, ref clsListFollowupVisitPlan);

                // Same 0/1 mapping as the other reads. A query that finds nothing returns 1.
                if (nRetCode > 0)
                    nRst = 0;

                StopSW("OutpService.DiagTreatAdminServer.GetOutpMRs");
                return nRst;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }

        }

        /// <summary>
        /// 新增、保存随访计划
        /// </summary>
        public int SaveFollowupVisitPlan(ref IHDFollowupVisitPlan clsFollowupVisitPlan)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {

                    StartSW();
                    int nRst = 1;

                    // Plan and item rules share one session, so plan and item writes share the
                    // transaction.
                    FollowupVisitRules clsFollowupVisitRules = new FollowupVisitRules(new FollowupVisitDAO(session));
                    clsFollowupVisitRules.SetValidate(new FollowupVisitValidate());
                    FollowupVisitItemsRules clsFollowupVisitItemsRules = new FollowupVisitItemsRules(new FollowupVisitItemsDAO(session));
                    clsFollowupVisitItemsRules.SetValidate(new FollowupVisitItemsValidate());

                    string sFollowupVisitPlanNo;

                    // A null or empty strPlanNo marks a new plan. Any other value is treated as an
                    // existing plan to update.
                    if (string.IsNullOrEmpty(clsFollowupVisitPlan.strPlanNo))
                    {
                        sFollowupVisitPlanNo = string.Empty;

                        // The number is fetched and written into the plan before
                        // InsertFollowupVisitPlan. The plan and each item then carry the same
                        // number, and the ref parameter returns it to the caller.
                        clsFollowupVisitRules.FetchFollowupVisitPlanNo(ref sFollowupVisitPlanNo);
                        clsFollowupVisitPlan.strPlanNo = sFollowupVisitPlanNo;
                        clsFollowupVisitRules.InsertFollowupVisitPlan(clsFollowupVisitPlan);

                        // A null item list throws here after the plan insert, and the catch rolls
                        // the plan insert back with it. An empty list saves a plan with no items.
                        foreach (IHDFollowupVisitPlanItem clsFollowupVisitPlanItem in clsFollowupVisitPlan.clsListFollowupVisitPlanItem)
                        {
                            clsFollowupVisitPlanItem.strPlanNo = sFollowupVisitPlanNo;
                            clsFollowupVisitItemsRules.InsertFollowupVisitPlanItem(clsFollowupVisitPlanItem);
                        }
                    }
                    else
                    {
                        // All existing items are deleted by plan number and then reinserted from
                        // the list, so items missing from the list disappear. The delete must come
                        // before the inserts.
                        clsFollowupVisitRules.UpdateFollowupVisitPlan(clsFollowupVisitPlan);
                        clsFollowupVisitItemsRules.DeleteFollowupVisitPlanItem(clsFollowupVisitPlan.strPlanNo);

                        // Each item is stamped with the plan's number so that it links to the plan
                        // being updated. An empty list leaves the plan with no items.
                        foreach (IHDFollowupVisitPlanItem clsFollowupVisitPlanItem in clsFollowupVisitPlan.clsListFollowupVisitPlanItem)
                        {
                            clsFollowupVisitPlanItem.strPlanNo = clsFollowupVisitPlan.strPlanNo;
                            clsFollowupVisitItemsRules.InsertFollowupVisitPlanItem(clsFollowupVisitPlanItem);
                        }
                    }
                    // None of the rules calls' return values are checked. 0 means only that
                    // nothing threw.
                    nRst = 0;

                    transaction.Commit();

                    StopSW("OutpService.DiagTreatAdminServer.GetOutpMRs");
                    return nRst;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 停止单项随访
        /// </summary>
        public int StopFollowupVisitPlan(string strPlanNo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {

                    StartSW();
                    int nRst = 1;

                    FollowupVisitItemsRules clsFollowupVisitItemsRules = new FollowupVisitItemsRules(new FollowupVisitItemsDAO(session));
                    clsFollowupVisitItemsRules.SetValidate(new FollowupVisitItemsValidate());

                    // Only the plan number and the STOPED status are set on this item. Which rows
                    // and fields UpdateFollowupVisitPlanItem changes is decided inside that call.
                    IHDFollowupVisitPlanItem  clsFollowupVisitPlanItem = new IHDFollowupVisitPlanItem ();
                    clsFollowupVisitPlanItem.strPlanNo = strPlanNo;
                    clsFollowupVisitPlanItem.eFollowupVisitStatus = IHDEnumFollowupVisitStatus.STOPED;

                    int nRetCode = clsFollowupVisitItemsRules.UpdateFollowupVisitPlanItem(clsFollowupVisitPlanItem);

                    // The transaction commits even when the update returns 0 or less, and the
                    // method then returns 1. UpdateOutpTreats rolls back in the same case.
                    if (nRetCode > 0)
                        nRst = 0;

                    transaction.Commit();

                    StopSW("OutpService.DiagTreatAdminServer.GetOutpMRs");
                    return nRst;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 启动行项目随访会话
        /// </summary>
        public int StartFollowupVisit(string strPlanNo, int? nPlanItemNo, int? nVisitNo, DateTime? dtVisitDateTime)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {

                    StartSW();
                    int nRst = 1;

                    FollowupVisitItemsRules clsFollowupVisitItemsRules = new FollowupVisitItemsRules(new FollowupVisitItemsDAO(session));
                    clsFollowupVisitItemsRules.SetValidate(new FollowupVisitItemsValidate());

                    // The item is built from the arguments. Nullable values are copied as given,
                    // so a null item number, visit number or visit time reaches the update as
                    // null.
                    IHDFollowupVisitPlanItem clsFollowupVisitPlanItem = new IHDFollowupVisitPlanItem();
                    clsFollowupVisitPlanItem.strPlanNo = strPlanNo;
                    clsFollowupVisitPlanItem.nPlanItemNo = nPlanItemNo;
                    clsFollowupVisitPlanItem.nVisitNo = nVisitNo;
                    clsFollowupVisitPlanItem.dtVisitDateTime = dtVisitDateTime;
                    // VISITING is set here and VISITED by EndFollowupVisit, so a visit moves
                    // through both calls on the same plan and item numbers.
                    clsFollowupVisitPlanItem.eFollowupVisitStatus = IHDEnumFollowupVisitStatus.VISITING;

                    int nRetCode = clsFollowupVisitItemsRules.UpdateFollowupVisitPlanItem(clsFollowupVisitPlanItem);

                    // A non-positive update result gives 1, yet the commit below still runs.
                    if (nRetCode > 0)
                        nRst = 0;

                    transaction.Commit();

                    StopSW("OutpService.DiagTreatAdminServer.GetOutpMRs");
                    return nRst;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 停止行项目随访会话
        /// </summary>
        public int EndFollowupVisit(string strPlanNo, int? nPlanItemNo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {

                    StartSW();
                    int nRst = 1;

                    FollowupVisitItemsRules clsFollowupVisitItemsRules = new FollowupVisitItemsRules(new FollowupVisitItemsDAO(session));
                    clsFollowupVisitItemsRules.SetValidate(new FollowupVisitItemsValidate());

                    // Only the plan number, item number and VISITED status are set. The visit
                    // number and visit time are left unset on the item passed to the update.
                    IHDFollowupVisitPlanItem clsFollowupVisitPlanItem = new IHDFollowupVisitPlanItem();
                    clsFollowupVisitPlanItem.strPlanNo = strPlanNo;
                    clsFollowupVisitPlanItem.nPlanItemNo = nPlanItemNo;
                    clsFollowupVisitPlanItem.eFollowupVisitStatus = IHDEnumFollowupVisitStatus.VISITED;

                    int nRetCode = clsFollowupVisitItemsRules.UpdateFollowupVisitPlanItem(clsFollowupVisitPlanItem);

                    if (nRetCode > 0)
                        nRst = 0;

                    // Commit runs whatever nRetCode was. The returned 1 is the only sign that no
                    // row was updated.
                    transaction.Commit();

                    StopSW("OutpService.DiagTreatAdminServer.GetOutpMRs");
                    return nRst;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }


            }
        }

        #endregion 慢病管理
        #endregion
    }
}
