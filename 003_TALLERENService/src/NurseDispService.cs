/*
 * Serves nursing-record operations: vital signs, critical, ordinary and special nursing record
 * sheets, record templates, nursing orders, delivery ranks, image sheets and ward statistics. Each
 * public method gets an NHibernate session from NHibernateDatabaseFactory, builds a rules object
 * over a DAO bound to that session, attaches its validator, and delegates the work. Write methods
 * run inside one transaction and commit only after every item has been processed; several of them
 * also call ActServiceAccess.Instance.WriteActIndex before the commit. Read methods use no
 * transaction and return 0 when something was found and 1 otherwise. Every method brackets its
 * work with StartSW/StopSW, logs failures with AddErrorLog, rethrows them wrapped in a plain
 * Exception, and disconnects the session in finally.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using ModelMapping;
using TALLEREN.DataModel;
using TALLEREN.Service.ActIndex;
using DataDeal;
using DataDeal.IHDNurseTreat;
using DataDeal.IHDCheckDeal;
using DataDeal.IHDPatInfo;
using DataDeal.IHDADT;
using DataDeal.IHDRank;
using DataDeal.IHDConfigAdmin.BillRules;
using DataDeal.IHDConfigAdmin;

namespace TALLEREN.Service
{
    /// <summary>
    /// StartSW, StopSW, AddErrorLog and m_strRemoteAccess are not declared in this class, which is
    /// not partial, so they come through IHDWSBase. Methods share no instance state apart from
    /// those members: each call builds its own session and rules objects, so nothing from one call
    /// carries into the next.
    /// </summary>
    public class NurseDispService : IHDWSBase, TALLEREN.IService.INurseDispService
    {
        /// <summary>
        /// Deletes each listed critical nursing sheet by its serial number, all in one transaction.
        /// If any delete throws, earlier deletes from the same call are rolled back. The serial
        /// numbers are not checked here, so a record whose lSerialNo is null makes .Value throw
        /// InvalidOperationException, and that exception goes through the same rollback-and-wrap
        /// path. An empty list commits an empty transaction and returns 0.
        /// </summary>
        public int DeleteCriticalNurseRecordSheet(IHDCriticalNurseRecordSheetList clsListCriticalNurseRecordSheet)
        {
            // The session is opened before the transaction, so the finally block can disconnect it
            // whether the try succeeds or fails.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    // The DAO is built on this session, so every delete the rules object issues
                    // joins tx and stays uncommitted until tx.Commit.
                    CriticalNurserecordSheetRules rules = new CriticalNurserecordSheetRules(new CriticalNurserecordSheetDAO(session));
                    // The validator is attached before any rules call, in the same order as in
                    // every other method here.
                    rules.SetValidate(new CriticalNurserecordSheetValidate());
                    foreach (IHDCriticalNurseRecord clsCriticalNurseRecord in clsListCriticalNurseRecordSheet)
                    {
                        rules.DeleteCriticalNurseRecordSheet(clsCriticalNurseRecord.lSerialNo.Value);
                    }
                    // Commit runs only after the loop has finished, so a partial list is never
                    // committed.
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.DeleteCriticalNurseRecordSheet");
                    return nRet;
                }
                catch (Exception e)
                {
                    // Rollback comes before logging, so the database is restored even if
                    // AddErrorLog itself fails.
                    tx.Rollback();
                    this.AddErrorLog(e);
                    // Callers therefore see only a generic Exception whose message is the failing
                    // method's TargetSite text. The original exception, including an
                    // IHDWSInvalidParamExp, is in InnerException.
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Deletes ill-patient nursing record plans by serial number in one transaction, after
        /// checking each serial. Example: for items with serials 5, null and 7, plan 5 is deleted
        /// and then rolled back when the null serial throws. Plan 7 is never reached and the caller
        /// gets a wrapped IHDWSInvalidParamExp.
        /// </summary>
        public int DeleteIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlanList clslistIllPNRP)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    IllpatientNurserecordPlanRules rules = new IllpatientNurserecordPlanRules(new IllpatientNurserecordPlanDAO(session));
                    rules.SetValidate(new IllpatientNurserecordPlanValidate());
                    foreach (IHDIllPatientNurseRecordPlan clsIllPNRPItem in clslistIllPNRP)
                    {
                        // The check runs per item inside the loop, not before it, so any earlier
                        // deletes in the list have already been issued and depend on the rollback.
                        if (!clsIllPNRPItem.lSerialNo.HasValue)
                            throw new IHDWSInvalidParamExp("序列号不能为空");
                        rules.DeleteIllPatientNurseRecordPlan(clsIllPNRPItem.lSerialNo.Value);
                    }
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.DeleteIllPatientNurseRecordPlan");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Same shape as DeleteIllPatientNurseRecordPlan, applied to ordinary nursing record
        /// sheets. Any missing serial aborts the whole list and rolls it back.
        /// </summary>
        public int DeleteNormalNurseRecordSheet(IHDNormalNurseRecordSheetList clslistNNRSheet)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    NormalNurserecordSheetRules rules = new NormalNurserecordSheetRules(new NormalNurserecordSheetDAO(session));
                    rules.SetValidate(new NormalNurserecordSheetValidate());
                    foreach (IHDNormalNurseRecordSheet clsNormalNurseRecordSheet in clslistNNRSheet)
                    {
                        if (!clsNormalNurseRecordSheet.lSerialNo.HasValue)
                            throw new IHDWSInvalidParamExp("序列号不能为空");
                        rules.DeleteNormalNurseRecordSheet(clsNormalNurseRecordSheet.lSerialNo.Value);
                    }
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.DeleteNormalNurseRecordSheet");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Deletes nurse record templates by serial number in one transaction. The template type
        /// exposes its key as lSeiralNo, and that spelling is used here. There is no HasValue
        /// check, so a null key fails at .Value and rolls back the whole call.
        /// </summary>
        public int DeleteNurseRecordTemplateList(IHDNurseRecordTemplateList clsListTemplateDelete)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    NurseRecordTemplateRules rules = new NurseRecordTemplateRules(new NurseRecordTemplateDAO(session));
                    rules.SetValidate(new NurseRecordTemplateValidate());
                    foreach (IHDNurseRecordTemplate clsNurseRecordTemplate in clsListTemplateDelete)
                    {
                        rules.DeleteNurseRecordTemplate(clsNurseRecordTemplate.lSeiralNo.Value);
                    }
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.DeleteNurseRecordTemplateList");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Deletes vital-sign rows matching one entity object. How the rules layer picks which
        /// stored rows match the entity is decided there, not here.
        /// </summary>
        public int DeletePatVitalSignsRecByEntity(IHDVitalSignsRec clsVitalSignsRec)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nRet = 0;
                    VitalSignsRecRules rules = new VitalSignsRecRules(new VitalSignsRecDAO(session));
                    rules.SetValidate(new VitalSignsRecValidate());
                    rules.DeletePatVitalSignsRec(clsVitalSignsRec);
                    tx.Commit();
                    nRet = 0;
                    // This overload reports under the same stopwatch label as the date-based
                    // overload below.
                    this.StopSW("IHDNurse.IHDWSNurseDisp.DeletePatVitalSignsRec");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Deletes every vital-sign row that the rules layer matches for one patient, visit and
        /// recording date. SavePatVitalSignsRec calls the same rules method for its date-wide
        /// clear.
        /// </summary>
        public int DeletePatVitalSignsRec(string strPatID, int nVisitID, DateTime dtRecordingDate)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    VitalSignsRecRules rules = new VitalSignsRecRules(new VitalSignsRecDAO(session));
                    rules.SetValidate(new VitalSignsRecValidate());
                    rules.DeletePatVitalSignsRec(strPatID, nVisitID, dtRecordingDate);
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.DeletePatVitalSignsRec");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Deletes special nursing records by serial number. A missing serial aborts and rolls back
        /// the whole list. The rules call is DeleteSpecialNurseRecordSheet, which takes the same
        /// serial number.
        /// </summary>
        public int DeleteSpecialNurseRecord(IHDSpecialNurseRecordList clslistSNR)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    SpecialNurserecordRules rules = new SpecialNurserecordRules(new SpecialNurserecordDAO(session));
                    rules.SetValidate(new SpecialNurserecordValidate());
                    foreach (IHDSpecialNurseRecord clsSpecialNurseRecord in clslistSNR)
                    {
                        if (!clsSpecialNurseRecord.lSerialNo.HasValue)
                            throw new IHDWSInvalidParamExp("序列号不能为空");
                        rules.DeleteSpecialNurseRecordSheet(clsSpecialNurseRecord.lSerialNo.Value);
                    }
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.DeleteSpecialNurseRecord");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Read-only lookup of critical-care plan templates, with no transaction. The rules call
        /// fills clsListCTPT, and the return code comes from the list's Count afterwards, so the
        /// list must be non-null when the call returns. Returns 0 when it has items and 1 when it
        /// is empty.
        /// </summary>
        public int GetCriticalTendPlanTemplate(IHDCriticalTendPlanTemplateQry clsCTPTQry, ref IHDCriticalTendPlanTemplateList clsListCTPT)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                // 1 is the "nothing found" default and is overwritten only when the list comes
                // back non-empty.
                int nRet = 1;// 定义函数返回值
                IHDCriticalTendPlanTemplateListRules rules = new IHDCriticalTendPlanTemplateListRules(new IHDCriticalTendPlanTemplateListDAO(session));
                rules.SetValidate(new IHDCriticalTendPlanTemplateListValidate());
                rules.GetCriticalTendPlanTemplate(clsCTPTQry, ref clsListCTPT);
                if (clsListCTPT.Count > 0)
                {
                    nRet = 0;
                }
                this.StopSW("IHDNurse.IHDWSNurseDisp.GetCriticalTendPlanTemplate");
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
        /// Fetches delivery rank records for the query into clsListDeliverRank. Returns 0 when at
        /// least one comes back and 1 otherwise.
        /// </summary>
        public int GetDeliverRankInfo(IHDRankQry clsRankQry, ref IHDDeliverRankList clsListDeliverRank)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;// 定义函数返回值
                IHDRankRules rules = new IHDRankRules(new IHDRankDAO(session));
                rules.SetValidate(new IHDRankValidate());
                rules.GetDeliverRankInfo(clsRankQry, ref clsListDeliverRank);
                if (clsListDeliverRank.Count > 0)
                {
                    nRet = 0;
                }
                this.StopSW("IHDNurse.IHDWSNurseDisp.GetDeliverRankInfo");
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
        /// Returns 0 when the count reported by the rules layer is positive, and 1 otherwise. The
        /// text placed in strMaxValues, and its format, come entirely from
        /// VitalSignsRecRules.GetMaxVitalSignsValue for the patient, visit and date range.
        /// </summary>
        public int GetMaxVitalSignsValue(string strPatientId, int nVisitId, DateTime dtStartDate, DateTime dtEndDate, ref string strMaxValues)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;
                VitalSignsRecRules rules = new VitalSignsRecRules(new VitalSignsRecDAO(session));
                rules.SetValidate(new VitalSignsRecValidate());
                int nCount = rules.GetMaxVitalSignsValue(strPatientId, nVisitId, dtStartDate, dtEndDate, ref strMaxValues);
                if (nCount > 0)
                {
                    nRet = 0;
                }
                this.StopSW("IHDNurse.IHDWSNurseDisp.GetMaxVitalSignsValue");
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
        /// Mirror of GetMaxVitalSignsValue using the minimum query. It reports under the maximum
        /// method's stopwatch label, so timings for the two appear under one name.
        /// </summary>
        public int GetMinVitalSignsValue(string strPatientId, int nVisitId, DateTime dtStartDate, DateTime dtEndDate, ref string strMinValues)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;
                VitalSignsRecRules rules = new VitalSignsRecRules(new VitalSignsRecDAO(session));
                rules.SetValidate(new VitalSignsRecValidate());
                int nCount = rules.GetMinVitalSignsValue(strPatientId, nVisitId, dtStartDate, dtEndDate, ref strMinValues);
                if (nCount > 0)
                {
                    nRet = 0;
                }
                this.StopSW("IHDNurse.IHDWSNurseDisp.GetMaxVitalSignsValue");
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
        /// Loads nurse record templates for a department code and share level. The return code
        /// follows the resulting list's Count: 0 for one or more templates, 1 for none.
        /// </summary>
        public int GetNurseRecordTemplateList(string strDeptCode, int nShareLevel, ref IHDNurseRecordTemplateList clsListNurseRecordTemplate)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;// 定义函数返回值
                NurseRecordTemplateRules rules = new NurseRecordTemplateRules(new NurseRecordTemplateDAO(session));
                rules.SetValidate(new NurseRecordTemplateValidate());
                rules.GetNurseRecordTemplateList(strDeptCode, nShareLevel, ref clsListNurseRecordTemplate);
                if (clsListNurseRecordTemplate.Count > 0)
                {
                    nRet = 0;
                }
                this.StopSW("IHDNurse.IHDWSNurseDisp.GetNurseRecordTemplateList");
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
        /// Loads the nursing order list with no filter argument. The result is judged only by the
        /// list's Count after the call.
        /// </summary>
        public int GetNursingOrderList(ref IHDNursingOrderList clsListNursingOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;// 定义函数返回值
                NursingOrderDictRules rules = new NursingOrderDictRules(new NursingOrderDictDAO(session));
                rules.SetValidate(new NursingOrderDictValidate());
                rules.GetNursingOrderList(ref clsListNursingOrder);
                if (clsListNursingOrder.Count > 0)
                {
                    nRet = 0;
                }
                this.StopSW("IHDNurse.IHDWSNurseDisp.GetNursingOrderList");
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
        /// Queries vital-sign rows with a query object. Unlike the list-count methods above, the
        /// return code comes from the count the rules method returns, not from
        /// clsListVitalSignsRec.Count.
        /// </summary>
        public int GetPatVitalSignsRecList(IHDVitalSignsQry clsVitalSignsQry, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;
                VitalSignsRecRules rules = new VitalSignsRecRules(new VitalSignsRecDAO(session));
                rules.SetValidate(new VitalSignsRecValidate());
                int nCount = rules.GetPatVitalSignsRecList(clsVitalSignsQry, ref clsListVitalSignsRec);
                if (nCount > 0)
                {
                    nRet = 0;
                }
                this.StopSW("IHDNurse.IHDWSNurseDisp.GetPatVitalSignsRecList");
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
        /// Date-range overload of the vital-sign query for one patient visit. It is a separate
        /// public name that calls the positional overload of GetPatVitalSignsRecList.
        /// </summary>
        public int GetPatVitalSignsRecListByDate(string strPatientId, int nVisitId, DateTime dtStartDate, DateTime dtEndDate, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;
                VitalSignsRecRules rules = new VitalSignsRecRules(new VitalSignsRecDAO(session));
                rules.SetValidate(new VitalSignsRecValidate());
                int nCount = rules.GetPatVitalSignsRecList(strPatientId, nVisitId, dtStartDate, dtEndDate, ref clsListVitalSignsRec);
                if (nCount > 0)
                {
                    nRet = 0;
                }
                this.StopSW("IHDNurse.IHDWSNurseDisp.GetPatVitalSignsRecList");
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
        /// Runs up to two vital-sign queries and concatenates the results. Stool count, enema count
        /// and stool-after-enema items are read one day earlier than the requested recording date;
        /// every other item is read on the requested date. Example: items [T, 大便次数, P] on day D
        /// become a main query for T and P on D and a second query for 大便次数 on D−1. The rows come
        /// back in that order. The caller's strListVitalSigns is rewritten in place to hold only
        /// the non-shifted items.
        /// </summary>
        public int GetPatVitalSignsRecListByPatientList(IHDVitalSignQry clsVitalSignsQry, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;
                VitalSignsRecRules rules = new VitalSignsRecRules(new VitalSignsRecDAO(session));
                rules.SetValidate(new VitalSignsRecValidate());
                //添加了大便上下午次数
                IHDVitalSignQry clsTempVitalQry = new IHDVitalSignQry();
                IHDVitalSignsRecList clsTemplistVitalSignsRec = new IHDVitalSignsRecList();
                // The patient/visit list is copied only when present and non-empty. The AddRange
                // relies on the new query object's list being non-null.
                if (clsVitalSignsQry.clsListPatientAndVisitId != null && clsVitalSignsQry.clsListPatientAndVisitId.Count > 0)
                {
                    clsTempVitalQry.clsListPatientAndVisitId.AddRange(clsVitalSignsQry.clsListPatientAndVisitId);
                }
                // When the caller gives no recording date, the shifted query also has no date, and
                // the rules layer decides what an absent date means.
                if (clsVitalSignsQry.dtRecodingDate.HasValue)
                {
                    // AddDays(-1) moves only the day and keeps the time of day, so D at 08:00
                    // becomes the previous day at 08:00.
                    clsTempVitalQry.dtRecodingDate = clsVitalSignsQry.dtRecodingDate.Value.AddDays(-1);
                }
                List<string> ListitemName = new List<string>();
                // A null strListVitalSigns makes this loop throw NullReferenceException, which is
                // logged and wrapped like any other failure.
                foreach (string itemName in clsVitalSignsQry.strListVitalSigns)
                {
                    // Exact ordinal string equality: an item name with extra spaces or different
                    // text is treated as an ordinary same-day item.
                    if ((itemName == "大便次数" || itemName == "灌肠次数" || itemName == "灌肠后大便"))
                    {
                        clsTempVitalQry.strListVitalSigns.Add(itemName);
                    }
                    else
                    {
                        ListitemName.Add(itemName);
                    }
                }
                // Clearing and refilling changes the caller's own query object, so after the call
                // it no longer lists the shifted items.
                clsVitalSignsQry.strListVitalSigns.Clear();
                clsVitalSignsQry.strListVitalSigns.AddRange(ListitemName);
                // Only this count decides the return code. If every requested item is a shifted
                // one, the main query runs with an empty item list, and the rules layer's handling
                // of that decides nRet.
                int nCount = rules.GetPatVitalSignsRecList(clsVitalSignsQry, ref clsListVitalSignsRec);
                // With no shifted items the second query is skipped, clsTemplistVitalSignsRec
                // stays empty, and the AddRange below appends nothing.
                if (clsTempVitalQry.strListVitalSigns.Count > 0)
                {
                    rules.GetPatVitalSignsRecList(clsTempVitalQry, ref clsTemplistVitalSignsRec);
                }
                // Previous-day rows are appended after the same-day rows. Callers must tell them
                // apart by each row's own date.
                clsListVitalSignsRec.AddRange(clsTemplistVitalSignsRec);
                if (nCount > 0)
                {
                    nRet = 0;
                }
                this.StopSW("IHDNurse.IHDWSNurseDisp.GetPatVitalSignsRecList");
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
        /// Inserts each vital-sign record in one transaction without writing any act index. One
        /// failed insert rolls back the records already inserted in this call.
        /// </summary>
        public int InsertPatVitalSignsRec(IHDVitalSignsRecList clsListVitalSignsRec)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    VitalSignsRecRules rules = new VitalSignsRecRules(new VitalSignsRecDAO(session));
                    rules.SetValidate(new VitalSignsRecValidate());
                    foreach (IHDVitalSignsRec clsVitalSignsRec in clsListVitalSignsRec)
                    {
                        rules.InsertPatVitalSignsRec(clsVitalSignsRec);
                    }
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.InsertPatVitalSignsRec");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Asks the rules layer for a new critical nursing sheet serial outside any transaction and
        /// passes it back through lSerialID. Returns 0 when the rules call reports a positive
        /// result and 1 otherwise. It logs under the SaveCriticalNurseRecordSheet stopwatch label.
        /// </summary>
        public int FetchNewCriticalNurseSheetID(ref long lSerialID)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;
                CriticalNurserecordSheetRules rules = new CriticalNurserecordSheetRules(new CriticalNurserecordSheetDAO(session));
                rules.SetValidate(new CriticalNurserecordSheetValidate());
                if (rules.FetchNewCriticalNurseSheetID(ref lSerialID) > 0)
                {
                    nRet = 0;
                }
                this.StopSW("IHDNurse.IHDWSNurseDisp.SaveCriticalNurseRecordSheet");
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
        /// Saves critical nursing sheets and then the activity index in one transaction. Records
        /// without a serial get a new one from the rules layer, and it is written back onto the
        /// caller's object. Records that already have a serial are passed to the same insert call
        /// unchanged. Any exception, including one from WriteActIndex, rolls back the sheet inserts
        /// made through this session.
        /// </summary>
        public int SaveCriticalNurseRecordSheet(IHDCriticalNurseRecordSheetList clsListCriticalNurseRecordSheet, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    CriticalNurserecordSheetRules rules = new CriticalNurserecordSheetRules(new CriticalNurserecordSheetDAO(session));
                    rules.SetValidate(new CriticalNurserecordSheetValidate());
                    long lSerialID;
                    foreach (IHDCriticalNurseRecord clsCriticalNurseRecord in clsListCriticalNurseRecordSheet)
                    {
                        if (!clsCriticalNurseRecord.lSerialNo.HasValue)
                        {
                            // The ref argument is reset before each fetch, so the rules call never
                            // starts from the previous record's serial.
                            lSerialID = 0;
                            rules.FetchNewCriticalNurseSheetID(ref lSerialID);
                            clsCriticalNurseRecord.lSerialNo = lSerialID;
                        }
                        rules.InsertCriticalNurseRecordSheet(clsCriticalNurseRecord);
                    }
                    // The act index is written only after every sheet insert has succeeded and
                    // before commit, so a failing sheet skips it entirely.
                    ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.SaveCriticalNurseRecordSheet");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Applies template deletions and then saves, all in one transaction. Every serial in
        /// lstDelTemplateSerialNo is deleted first, and then each template is inserted, with
        /// templates lacking nSerialNo getting a new int serial from
        /// FetchCriticalTendPlanTemplateID. Because deletes run first, a serial that appears in
        /// both lists ends up as the newly inserted row rather than being removed.
        /// </summary>
        public int SaveCriticalTendPlanTemplate(List<int> lstDelTemplateSerialNo, IHDCriticalTendPlanTemplateList clsListCTPT)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    CriticaltendPlanTemplateRules rules = new CriticaltendPlanTemplateRules(new CriticaltendPlanTemplateDAO(session));
                    rules.SetValidate(new CriticaltendPlanTemplateValidate());
                    foreach (int nDelTemplateSerialNo in lstDelTemplateSerialNo)
                    {
                        rules.DeleteCriticalTendPlanTemplate(nDelTemplateSerialNo);
                    }
                    foreach (IHDCriticalTendPlanTemplate clsCTPT in clsListCTPT)
                    {

                        // Templates use an int nSerialNo, unlike the long serials on the nursing
                        // sheets.
                        if (!clsCTPT.nSerialNo.HasValue)
                        {
                            int nSerialNo = 0;
                            rules.FetchCriticalTendPlanTemplateID(ref nSerialNo);
                            clsCTPT.nSerialNo = nSerialNo;
                        }
                        rules.InsertCriticalTendPlanTemplate(clsCTPT);
                    }
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.SaveCriticalTendPlanTemplate");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Saves delivery rank forms, each a master record plus its item records, in one
        /// transaction. A master with no serial gets one from IHDRankRules.FetchNewDeliverRankID,
        /// which is copied into every item's lRelatedSerialNo before the master and the items are
        /// inserted. A master that already has a serial has its stored master and items deleted and
        /// both re-inserted. Example: a new master fetches 42, so the master's lSerialNo and each
        /// item's lRelatedSerialNo become 42.
        /// </summary>
        public int SaveDeliverRank(IHDDeliverRankList clsListDeliverRank)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nRet = 0;

                    IHDRankRules rules = new IHDRankRules(new IHDRankDAO(session));
                    rules.SetValidate(new IHDRankValidate());


                    // The master and item rules share the one session with the rank rules, so all
                    // their writes belong to tx.
                    DeliverRankMasterRules drmrule = new DeliverRankMasterRules(new DeliverRankMasterDAO(session));
                    drmrule.SetValidate(new DeliverRankMasterValidate());

                    DeliverRankItemsRules driRule = new DeliverRankItemsRules(new DeliverRankItemsDAO(session));
                    driRule.SetValidate(new DeliverRankItemsValidate());

                    foreach (IHDDeliverRank clsRank in clsListDeliverRank)
                    {
                        // A null master aborts the whole save, including forms already processed
                        // earlier in the list, through the rollback in catch.
                        if (clsRank.clsDeliverRankMaster == null)
                        {
                            throw new IHDWSInvalidParamExp("clsDeliverRank.clsDeliverRankMaster不允许为NULL");
                        }
                        if (!clsRank.clsDeliverRankMaster.lSerialNo.HasValue)
                        {
                            long lSerialId = 0;
                            rules.FetchNewDeliverRankID(ref lSerialId);
                            clsRank.clsDeliverRankMaster.lSerialNo = lSerialId;
                            // Items are stamped in a separate pass before any insert, so a null
                            // item throws before its master row is written.
                            foreach (IHDDeliverRankItems clsRankItem in clsRank.clsListDeliverRankItem)
                            {
                                if (clsRankItem == null)
                                {
                                    throw new IHDWSInvalidParamExp("clsDeliverRank.clsListDeliverRankItem.clsRankItems不允许为NULL");
                                }
                                clsRankItem.lRelatedSerialNo = lSerialId;
                            }
                            //保存待产级别表单主表信息
                            drmrule.InsertDeliverRankMaster(clsRank.clsDeliverRankMaster);
                            foreach (IHDDeliverRankItems clsRankItem in clsRank.clsListDeliverRankItem)
                            {
                                driRule.InsertDeliverRankItems(clsRankItem);
                            }
                        }
                        else
                        {
                            //保存待产级别表单主表信息
                            drmrule.DeleteDeliverRankMaster(clsRank.clsDeliverRankMaster.lSerialNo.Value);
                            // The master is re-inserted before the old items are deleted. Both
                            // happen in the same transaction, so nothing is committed until the
                            // whole form is written.
                            drmrule.InsertDeliverRankMaster(clsRank.clsDeliverRankMaster);
                            driRule.DeleteDeliverRankItems(clsRank.clsDeliverRankMaster.lSerialNo.Value);
                            // In this branch items are inserted as given. Their lRelatedSerialNo
                            // is not re-stamped, so it must already equal the master's serial.
                            foreach (IHDDeliverRankItems clsRankItem in clsRank.clsListDeliverRankItem)
                            {
                                driRule.InsertDeliverRankItems(clsRankItem);
                            }
                        }
                    }
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.SaveDeliverRank");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Saves ill-patient nursing record plans the same way as SaveCriticalNurseRecordSheet.
        /// Missing serials are fetched and written back onto the caller's objects, every plan is
        /// inserted, and then the act index is written before commit.
        /// </summary>
        public int SaveIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlanList clslistIllPNRP, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    IllpatientNurserecordPlanRules rules = new IllpatientNurserecordPlanRules(new IllpatientNurserecordPlanDAO(session));
                    rules.SetValidate(new IllpatientNurserecordPlanValidate());
                    long lSerialID;
                    foreach (IHDIllPatientNurseRecordPlan clsIllPNRPItem in clslistIllPNRP)
                    {
                        if (!clsIllPNRPItem.lSerialNo.HasValue)
                        {
                            lSerialID = 0;
                            rules.FetchNewIllPatientNurseRecordPlanID(ref lSerialID);
                            clsIllPNRPItem.lSerialNo = lSerialID;
                        }

                        rules.InsertIllPatientNurseRecordPlan(clsIllPNRPItem);
                    }

                    ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.SaveIllPatientNurseRecordPlan");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Saves one ordinary nursing record summary and then the act index. Patient id and visit
        /// id are checked before the insert, and a failed check throws IHDWSInvalidParamExp, which
        /// the catch rolls back and wraps.
        /// </summary>
        public int SaveNormalNurseRecord(IHDNormalNurseRecord clsNNRSummary, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    NormalNurserecordSummaryRules rules = new NormalNurserecordSummaryRules(new NormalNurserecordSummaryDAO(session));
                    rules.SetValidate(new NormalNurserecordSummaryValidate());
                    // string.IsNullOrEmpty rejects both null and empty text, but a patient id made
                    // only of spaces passes.
                    if (string.IsNullOrEmpty(clsNNRSummary.strPatientId))
                        throw new IHDWSInvalidParamExp("clsNNRSummary.strPatientId不能为空");
                    if (!clsNNRSummary.nVisitId.HasValue)
                        throw new IHDWSInvalidParamExp("clsNNRSummary.nVisitId不能为空");
                    rules.InsertNormalNurseRecordSummary(clsNNRSummary);
                    ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.SaveNormalNurseRecord");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Saves ordinary nursing record sheets and then the act index in one transaction, fetching
        /// serials for sheets that lack one as the other sheet savers do. Its finally block clears
        /// the session before disconnecting.
        /// </summary>
        public int SaveNormalNurseRecordSheet(IHDNormalNurseRecordSheetList clsListNormalNurseRecordSheet, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    NormalNurserecordSheetRules rules = new NormalNurserecordSheetRules(new NormalNurserecordSheetDAO(session));
                    rules.SetValidate(new NormalNurserecordSheetValidate());
                    long lSerialID;
                    foreach (IHDNormalNurseRecordSheet clsNormalNurseRecordSheet in clsListNormalNurseRecordSheet)
                    {
                        if (!clsNormalNurseRecordSheet.lSerialNo.HasValue)
                        {
                            lSerialID = 0;
                            rules.FetchNewNormalNurseSheetID(ref lSerialID);
                            clsNormalNurseRecordSheet.lSerialNo = lSerialID;
                        }
                        rules.InsertNormalNurseRecordSheet(clsNormalNurseRecordSheet);
                    }
                    ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.SaveNormalNurseRecordSheet");
                    return nRet;
                }
                catch (Exception e)
                {
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    // Clear evicts every entity the session is tracking, so objects inserted or
                    // loaded during this call are detached before the connection is released.
                    session.Clear();
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Replaces nursing record image sheets in one transaction. When a query with a patient id
        /// is given, the image sheets it matches are deleted first and the list is then saved. With
        /// a null query or an empty patient id nothing is deleted, and the list is only added.
        /// </summary>
        public int SaveNurseRecordImageSheet(IHDNurseRecordImageSheetQry clsNurseRecordImageSheetQry, IHDNurseRecordImageSheetList clsListNurseRecordImageSheet)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;

                    NurserecordImagesheetRules rules = new NurserecordImagesheetRules(new NurserecordImagesheetDAO(session));
                    rules.SetValidate(new NurserecordImagesheetValidate());

                    // The null check comes first, so a null query never reaches the strPatientId
                    // access.
                    if (clsNurseRecordImageSheetQry != null && !string.IsNullOrEmpty(clsNurseRecordImageSheetQry.strPatientId))
                    {
                        rules.DeleteNurseImageSheet(clsNurseRecordImageSheetQry);
                    }
                    foreach (IHDNurseRecordImageSheet clsNurseRecordImageSheet in clsListNurseRecordImageSheet)
                    {
                        rules.SaveNurseRecordImageSheet(clsNurseRecordImageSheet);
                    }
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.SaveNurseRecordImageSheet");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Saves new and changed nurse record templates in one pass. The update list is appended
        /// onto the caller's insert list, which changes that list, and every template then goes
        /// through InsertNurseRecordTemplate. Only templates without lSeiralNo get a new serial, so
        /// changed templates keep theirs.
        /// </summary>
        public int SaveNurseRecordTemplateList(IHDNurseRecordTemplateList clsListTemplateInsert, IHDNurseRecordTemplateList clsListTemplateUpdate)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nRet = 0;
                    NurseRecordTemplateRules rules = new NurseRecordTemplateRules(new NurseRecordTemplateDAO(session));
                    rules.SetValidate(new NurseRecordTemplateValidate());
                    // After this call the caller's clsListTemplateInsert also holds the update
                    // entries, so reusing that list elsewhere would save them twice.
                    clsListTemplateInsert.AddRange(clsListTemplateUpdate);
                    long lSerialId;
                    foreach (IHDNurseRecordTemplate clsNurseRecordTemplate in clsListTemplateInsert)
                    {
                        if (!clsNurseRecordTemplate.lSeiralNo.HasValue)
                        {
                            lSerialId = 0;
                            rules.FetchNurseRecordTemplateSerialNo(ref lSerialId);
                            clsNurseRecordTemplate.lSeiralNo = lSerialId;
                        }
                        rules.InsertNurseRecordTemplate(clsNurseRecordTemplate);
                    }
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.SaveNurseRecordTemplateList");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Three ordered phases in one transaction: delete each listed serial, re-insert the update
        /// list as given, then give every entry of the insert list a freshly fetched lSeiralNo
        /// before inserting it. Unlike the other savers, the fetch is unconditional, so any serial
        /// already on an insert-list entry is overwritten. The caller's insert objects carry their
        /// new serials after return.
        /// </summary>
        public int SaveNursingOrderList(List<long> lstSerialNo, IHDNursingOrderList clsListUpdateNursingOrder, ref IHDNursingOrderList clsListInsertNursingOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    NursingOrderDictRules rules = new NursingOrderDictRules(new NursingOrderDictDAO(session));
                    rules.SetValidate(new NursingOrderDictValidate());
                    long lSerialNo;
                    foreach (long orderSerialNo in lstSerialNo)
                    {
                        rules.DeleteNurseOrder(orderSerialNo);
                    }
                    foreach (IHDNursingOrder order in clsListUpdateNursingOrder)
                    {
                        rules.InsertNursingOrder(order);
                    }
                    foreach (IHDNursingOrder order in clsListInsertNursingOrder)
                    {
                        // Reset per order so each fetch starts from 0.
                        lSerialNo = 0;
                        rules.FetchNursingOrderSerialNo(ref lSerialNo);
                        order.lSeiralNo = lSerialNo;
                        rules.InsertNursingOrder(order);
                    }
                    tx.Commit();
                    nRet = 0;
                    // This method reports under the SaveNurseRecordTemplateList stopwatch label.
                    this.StopSW("IHDNurse.IHDWSNurseDisp.SaveNurseRecordTemplateList");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Replaces a patient visit's vital-sign rows for one recording date and writes the act
        /// index, all in one transaction. Any failure among the deletes, inserts or the act-index
        /// write rolls back all of them. The strPatID, nVisitID and dtRecordingDate arguments drive
        /// only the date-wide delete. The rows inserted are exactly those in clsListVitalSignsRec.
        /// </summary>
        public int SavePatVitalSignsRec(string strPatID,
                                        int nVisitID,
                                        DateTime dtRecordingDate,
                                        IHDVitalSignsRecList clsListVitalSignsRec,
                                        IHDActIndexTempList clsListActIndexTemp,
                                        ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    VitalSignsRecRules rules = new VitalSignsRecRules(new VitalSignsRecDAO(session));
                    rules.SetValidate(new VitalSignsRecValidate());
                    // Deletes each re-sent row, then the whole recording date. This matches
                    // GetPatVitalSignsRecListByPatientList, which reads the stool and enema
                    // counts from the previous day. A save can therefore carry both days' rows
                    // without leaving duplicates behind or losing other previous-day rows.
                    foreach (IHDVitalSignsRec clsResentRec in clsListVitalSignsRec)
                    {
                        rules.DeletePatVitalSignsRec(clsResentRec);
                    }
                    rules.DeletePatVitalSignsRec(strPatID, nVisitID, dtRecordingDate);
                    // Only deleted rows are replaced. A row dated outside the recording date
                    // replaces only its own stored copy.
                    foreach (IHDVitalSignsRec clsVitalSignsRec in clsListVitalSignsRec)
                    {
                        rules.InsertPatVitalSignsRec(clsVitalSignsRec);
                    }
                    // The act index is written last, after every row has been stored, and is
                    // committed together with them.
                    ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.SavePatVitalSignsRec");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Saves special nursing records with serial fetching and an act-index write, following the
        /// SaveCriticalNurseRecordSheet pattern. New serials are written back onto the caller's
        /// record objects.
        /// </summary>
        public int SaveSpecialNurseRecord(IHDSpecialNurseRecordList clslistSNR, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    SpecialNurserecordRules rules = new SpecialNurserecordRules(new SpecialNurserecordDAO(session));
                    rules.SetValidate(new SpecialNurserecordValidate());
                    long lSerialID;
                    foreach (IHDSpecialNurseRecord clsSpecialNurseRecord in clslistSNR)
                    {
                        if (!clsSpecialNurseRecord.lSerialNo.HasValue)
                        {
                            lSerialID = 0;
                            rules.FetchNewSpecialNurseSheetID(ref lSerialID);
                            clsSpecialNurseRecord.lSerialNo = lSerialID;
                        }
                        rules.InsertSpecialNurseRecord(clsSpecialNurseRecord);
                    }
                    ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.SaveSpecialNurseRecord");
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
        }
        /// <summary>
        /// Applies an explicit delete list and then an insert list of vital-sign rows, followed by
        /// the act index, in one transaction. Unlike SavePatVitalSignsRec it does no date-wide
        /// delete, so only rows matched by clsListDeleteVitalSignsRec are removed. Deletes run
        /// before inserts, so a row present in both lists ends up stored.
        /// </summary>
        public int SaveVitalSignsRec(IHDVitalSignsRecList clsListVitalSignsRec, IHDVitalSignsRecList clsListDeleteVitalSignsRec, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    VitalSignsRecRules rules = new VitalSignsRecRules(new VitalSignsRecDAO(session));
                    rules.SetValidate(new VitalSignsRecValidate());
                    foreach (IHDVitalSignsRec dltvitalSignsRec in clsListDeleteVitalSignsRec)
                    {
                        rules.DeletePatVitalSignsRec(dltvitalSignsRec);
                    }
                    foreach (IHDVitalSignsRec vitalSignsRec in clsListVitalSignsRec)
                    {
                        rules.InsertPatVitalSignsRec(vitalSignsRec);
                    }
                    ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                    tx.Commit();
                    nRet = 0;
                    // This method shares the SavePatVitalSignsRec stopwatch label.
                    this.StopSW("IHDNurse.IHDWSNurseDisp.SavePatVitalSignsRec");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Searches critical nursing sheets for the query. Returns 0 when the filled list has
        /// entries and 1 otherwise. It logs under the ordinary-sheet search label.
        /// </summary>
        public int SearchCriticalNurseRecordSheet(IHDCriticalNurseRecordSheetQry clsCNRQry, ref IHDCriticalNurseRecordSheetList clsListCriticalNurseRecordSheet)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;
                CriticalNurserecordSheetRules rules = new CriticalNurserecordSheetRules(new CriticalNurserecordSheetDAO(session));
                rules.SetValidate(new CriticalNurserecordSheetValidate());
                rules.SearchCriticalNurseRecordSheet(clsCNRQry, ref clsListCriticalNurseRecordSheet);
                if (clsListCriticalNurseRecordSheet.Count > 0)
                {
                    nRet = 0;
                }

                this.StopSW("IHDNurse.IHDWSNurseDisp.SearchNormalNurseRecordSheet");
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
        /// Searches ill-patient nursing record plans into the caller's list. The return code comes
        /// from that list's Count after the rules call.
        /// </summary>
        public int SearchIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlanQry clsIllPatientNurseRecordPlanQry, ref IHDIllPatientNurseRecordPlanList clsListIllPatientNurseRecordPlan)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;
                IllpatientNurserecordPlanRules rules = new IllpatientNurserecordPlanRules(new IllpatientNurserecordPlanDAO(session));
                rules.SetValidate(new IllpatientNurserecordPlanValidate());
                rules.SearchIllPatientNurseRecordPlan(clsIllPatientNurseRecordPlanQry, ref clsListIllPatientNurseRecordPlan);
                if (clsListIllPatientNurseRecordPlan.Count > 0)
                {
                    nRet = 0;
                }

                this.StopSW("IHDNurse.IHDWSNurseDisp.SearchIllPatientNurseRecordPlan");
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
        /// Searches ordinary-record image sheets. It uses the same rules type and list type as
        /// SearchSpecialNurseImageSheet, and only the rules method differs.
        /// </summary>
        public int SearchNormalNurseImageSheet(IHDNurseRecordImageSheetQry clsNurseRecordImageSheetQry, ref IHDNormalOrSpecialImageSheetList clsListNormalRecordImageSheet)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;
                IHDNormalOrSpecialImageSheetListRules rules = new IHDNormalOrSpecialImageSheetListRules(new IHDNormalOrSpecialImageSheetListDAO(session));
                rules.SetValidate(new IHDNormalOrSpecialImageSheetListValidate());
                rules.SearchNormalNurseImageSheet(clsNurseRecordImageSheetQry, ref clsListNormalRecordImageSheet);
                if (clsListNormalRecordImageSheet.Count > 0)
                {
                    nRet = 0;
                }

                this.StopSW("IHDNurse.IHDWSNurseDisp.SearchNormalNurseImageSheet");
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
        /// Builds a full ordinary-nursing view for one patient visit. The patient and visit come
        /// from the query, or from a ward-and-bed lookup when no patient id is given. With the
        /// visit resolved, it loads the visit info, the record summary and its sheets for the time
        /// window, the admission time from the ADT log, and the discharge and death times from
        /// vital-sign time points. clsNNRInfo must be non-null on entry because its fields are
        /// assigned directly. Returns 0 only when visit info was found.
        /// </summary>
        public int SearchNormalNurseRecord(IHDNormalNurseRecordQry clsNNRQry, ref IHDNormalNurseRecordInfo clsNNRInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;
                // Five rules objects share one session and no transaction; every call here is a
                // read.
                IHDNormalNurseRecordRules nnrRules = new IHDNormalNurseRecordRules(new IHDNormalNurseRecordDAO(session));
                nnrRules.SetValidate(new IHDNormalNurseRecordValidate());
                PatMasterIndexRules pmiRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                pmiRules.SetValidate(new PatMasterIndexValidate());
                NormalNurserecordSheetRules nnrsheetRules = new NormalNurserecordSheetRules(new NormalNurserecordSheetDAO(session));
                nnrsheetRules.SetValidate(new NormalNurserecordSheetValidate());
                VitalSignsRecRules vsrRules = new VitalSignsRecRules(new VitalSignsRecDAO(session));
                vsrRules.SetValidate(new VitalSignsRecValidate());
                AdtLogRules adtRules = new AdtLogRules(new AdtLogDAO(session));
                adtRules.SetValidate(new AdtLogValidate());
                IHDPatVisitQry clsPatVisitRef = new IHDPatVisitQry();
                int nRet1 = 0;
                IHDInPatQry clsInPatQry;
                IHDInPatBasicInfo clsInPatInfo;
                // An empty patient id switches to locating whoever occupies the given ward bed.
                if (string.IsNullOrEmpty(clsNNRQry.strPatientId))
                {
                    clsInPatQry = new IHDInPatQry();
                    clsInPatQry.strWardCode = clsNNRQry.strWardCode;
                    clsInPatQry.nBedNo = clsNNRQry.nBedNo;
                    clsInPatInfo = new IHDInPatBasicInfo();
                    // A positive result means a patient was found in that bed; zero or less leads
                    // to the exception below.
                    nRet1 = pmiRules.GetInPatBasicInfo(clsInPatQry, ref clsInPatInfo);
                    if (nRet1 > 0)
                    {
                        clsPatVisitRef.strPatientID = clsInPatInfo.strPatientID;
                        clsPatVisitRef.nVisitID = clsInPatInfo.nVisitID;
                    }
                    else
                    {
                        // The message is built from the ward code and bed number. It is thrown
                        // inside the try, so callers receive it wrapped as a generic Exception.
                        throw new IHDWSException(clsNNRQry.strWardCode + "病区" + clsNNRQry.nBedNo.ToString() + "病床病人不存在");
                    }
                }
                else
                {
                    clsPatVisitRef.strPatientID = clsNNRQry.strPatientId;
                    clsPatVisitRef.nVisitID = clsNNRQry.nVisitId;
                }
                IHDPatVisitInfoList clsPatVisitList = new IHDPatVisitInfoList();
                // This reassigns nRet1, so the final return code reflects only whether visit info
                // was found, not the earlier bed lookup.
                nRet1 = pmiRules.GetPatVisitInfo(clsPatVisitRef, ref clsPatVisitList);
                if (nRet1 > 0)
                {
                    // Only the first returned visit is used, whatever order the rules layer
                    // returns.
                    clsNNRInfo.clsPatVisitInfo = clsPatVisitList[0];
                    IHDNormalNurseRecordSheetQry clsNNRSQry = new IHDNormalNurseRecordSheetQry();
                    IHDNormalNurseRecord clsNNRecord = new IHDNormalNurseRecord();
                    // The sheet query takes its patient and visit from the resolved values rather
                    // than from clsNNRQry, so a bed lookup also feeds the sheet search.
                    clsNNRSQry.strPatientID = clsPatVisitRef.strPatientID;
                    clsNNRSQry.nVisitId = clsPatVisitRef.nVisitID;
                    clsNNRSQry.dtStartTime = clsNNRQry.dtStartTime;
                    clsNNRSQry.dtEndTime = clsNNRQry.dtEndTime;
                    clsNNRSQry.bContinue = clsNNRQry.bContinue;
                    // The summary is loaded first, and the sheet list is then attached to it, so
                    // any sheet list the summary lookup set is replaced.
                    nnrRules.GetNormalNurseRecord(clsNNRSQry, ref clsNNRecord);
                    IHDNormalNurseRecordSheetList clsListNNSheet = new IHDNormalNurseRecordSheetList();
                    nnrsheetRules.SearchNormalNurseRecordSheet(clsNNRSQry, ref clsListNNSheet);
                    clsNNRecord.clsListNormalNurseRecordSheet = clsListNNSheet;
                    clsNNRInfo.clsNormalNurseRecord = clsNNRecord;

                    /////病人入院时间

                    clsInPatQry = new IHDInPatQry();
                    clsInPatQry.strPatientID = clsPatVisitRef.strPatientID;
                    clsInPatInfo = new IHDInPatBasicInfo();
                    // The return value and clsInPatInfo are not read after this call.
                    pmiRules.GetInPatBasicInfo(clsInPatQry, ref clsInPatInfo);
                    IHDEnumPatStatusChgList enumlist = new IHDEnumPatStatusChgList();
                    IHDPatAdtLogList adtloglist = new IHDPatAdtLogList();
                    // Only admission events are requested, so the log list holds admission
                    // entries.
                    enumlist.Add(IHDEnumPatStatusChg.EnumPatStatusChg_Admission);
                    // nVisitID.Value throws if the visit id is absent, which can happen when the
                    // query supplies a patient id without a visit id.
                    int nRet2 = adtRules.GetPatAdtLog(clsPatVisitRef.strPatientID, clsPatVisitRef.nVisitID.Value, enumlist, ref adtloglist);
                    if (nRet2 > 0)
                    {
                        // The first entry supplies the admission time. With several admissions,
                        // the rules layer's ordering decides which one it is.
                        clsNNRInfo.clsNormalNurseRecord.dtAdmissionTime = adtloglist[0].dtLogDateTime;
                    }

                    //////病人出院时间

                    DateTime? dtLastDischargeTimePoint = new DateTime?(new DateTime());
                    string strTimePoint = "出院";
                    // Discharge uses GetVitalSignTimePoint, while death below uses
                    // GetMinVitalSignTimePoint. The two time points are looked up by different
                    // rules methods.
                    int nRet3 = vsrRules.GetVitalSignTimePoint(clsPatVisitRef.strPatientID, clsPatVisitRef.nVisitID.Value, strTimePoint, ref dtLastDischargeTimePoint);
                    if (nRet3 > 0)
                    {
                        clsNNRInfo.clsNormalNurseRecord.dtDischargeTime = dtLastDischargeTimePoint;
                    }

                    ////////病人死亡时间

                    strTimePoint = "死亡";
                    DateTime? dtMinDeadTimePoint = new DateTime?(new DateTime());
                    int nRet4 = vsrRules.GetMinVitalSignTimePoint(clsPatVisitRef.strPatientID, clsPatVisitRef.nVisitID.Value, strTimePoint, ref dtMinDeadTimePoint);
                    if (nRet4 > 0)
                    {
                        clsNNRInfo.clsNormalNurseRecord.dtDeadTime = dtMinDeadTimePoint;
                    }
                }
                // nRet1 here is the visit-info result from GetPatVisitInfo.
                if (nRet1 > 0)
                {
                    nRet = 0;
                }

                this.StopSW("IHDNurse.IHDWSNurseDisp.SearchNormalNurseRecord");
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
        /// Searches ordinary nursing sheets directly with a sheet query, without the patient
        /// resolution or date enrichment that SearchNormalNurseRecord adds.
        /// </summary>
        public int SearchNormalNurseRecordSheet(IHDNormalNurseRecordSheetQry clsNNRQry, ref IHDNormalNurseRecordSheetList clslistNNRSheet)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;
                NormalNurserecordSheetRules rules = new NormalNurserecordSheetRules(new NormalNurserecordSheetDAO(session));
                rules.SetValidate(new NormalNurserecordSheetValidate());
                rules.SearchNormalNurseRecordSheet(clsNNRQry, ref clslistNNRSheet);
                if (clslistNNRSheet.Count > 0)
                {
                    nRet = 0;
                }

                this.StopSW("IHDNurse.IHDWSNurseDisp.SearchNormalNurseRecordSheet");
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
        /// Searches special-record image sheets into a list of the shared normal-or-special image
        /// type. The result is judged by the list's Count.
        /// </summary>
        public int SearchSpecialNurseImageSheet(IHDNurseRecordImageSheetQry clsNurseRecordImageSheetQry, ref IHDNormalOrSpecialImageSheetList clsListNormalRecordImageSheet)
        {

            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;
                IHDNormalOrSpecialImageSheetListRules rules = new IHDNormalOrSpecialImageSheetListRules(new IHDNormalOrSpecialImageSheetListDAO(session));
                rules.SetValidate(new IHDNormalOrSpecialImageSheetListValidate());
                rules.SearchSpecialNurseImageSheet(clsNurseRecordImageSheetQry, ref clsListNormalRecordImageSheet);
                if (clsListNormalRecordImageSheet.Count > 0)
                {
                    nRet = 0;
                }

                this.StopSW("IHDNurse.IHDWSNurseDisp.SearchSpecialNurseImageSheet");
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
        /// Searches special nursing records for the query. Returns 0 when the caller's list ends up
        /// non-empty and 1 otherwise.
        /// </summary>
        public int SearchSpecialNurseRecord(IHDSpecialNurseRecordQry clsSNRQry, ref IHDSpecialNurseRecordList clslistSNR)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet = 1;
                SpecialNurserecordRules rules = new SpecialNurserecordRules(new SpecialNurserecordDAO(session));
                rules.SetValidate(new SpecialNurserecordValidate());
                rules.SearchSpecialNurseRecord(clsSNRQry, ref clslistSNR);
                if (clslistSNR.Count > 0)
                {
                    nRet = 0;
                }

                this.StopSW("IHDNurse.IHDWSNurseDisp.SearchSpecialNurseRecord");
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
        /// Updates each ill-patient nursing record plan in one transaction. There is no serial
        /// check and no act-index write, unlike the plan save method.
        /// </summary>
        public int UpdateIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlanList clsListIllPatientNurseRecordPlan)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    IllpatientNurserecordPlanRules rules = new IllpatientNurserecordPlanRules(new IllpatientNurserecordPlanDAO(session));
                    rules.SetValidate(new IllpatientNurserecordPlanValidate());
                    foreach (IHDIllPatientNurseRecordPlan clsIllPatientNurseRecordPlan in clsListIllPatientNurseRecordPlan)
                    {
                        rules.UpdateIllPatientNurseRecordPlan(clsIllPatientNurseRecordPlan);
                    }
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.UpdateIllPatientNurseRecordPlan");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Stores the given vital-sign records through InsertPatVitalSignsRec, the same call the
        /// insert path uses, and then writes the act index before commit. It reports under the
        /// InsertPatVitalSignsRec stopwatch label.
        /// </summary>
        public int UpdatePatVitalSignsRec(IHDVitalSignsRecList clsListVitalSignsRec, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    VitalSignsRecRules rules = new VitalSignsRecRules(new VitalSignsRecDAO(session));
                    rules.SetValidate(new VitalSignsRecValidate());
                    foreach (IHDVitalSignsRec clsVitalSignsRec in clsListVitalSignsRec)
                    {
                        rules.InsertPatVitalSignsRec(clsVitalSignsRec);
                    }
                    ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.InsertPatVitalSignsRec");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Sets the print flag to 1 on each listed special nursing record in one transaction. A
        /// serial listed twice is simply set again. An empty list commits nothing and returns 0.
        /// </summary>
        public int UpdateSpecialNurseRecordPrintFlag(List<long> lstSerialNo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int nRet = 0;
                    SpecialNurserecordRules rules = new SpecialNurserecordRules(new SpecialNurserecordDAO(session));
                    rules.SetValidate(new SpecialNurserecordValidate());
                    foreach (long sn in lstSerialNo)
                    {
                        rules.UpdatePrintFlag(sn, 1);
                    }
                    tx.Commit();
                    nRet = 0;
                    this.StopSW("IHDNurse.IHDWSNurseDisp.UpdateSpecialNurseRecordPrintFlag");
                    return nRet;
                }
                catch (Exception e)
                {
                    tx.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// Collects standard vital-sign rows and customised sign rows for one patient and time
        /// window into clsListVitalSignsRec. The standard rows come first and the customised rows
        /// are appended. The return code is whatever CustomizeSignInfoRules.GetCustomizeSignInfo
        /// returns.
        /// </summary>
        public int GetVitalSignAndCustomizeSignInfo(IHDActDetailQuery clsVitalSignActQry, List<string> listItemName, IHDActIndexInfoList clsListActIndexInfo, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            ISession sessionTwo = null;
            try
            {
                this.StartSW();
                int nRet = 1;
                // The comparison is case-insensitive for "TRUE" because of ToUpper. A null
                // m_strRemoteAccess throws NullReferenceException here, which is wrapped like any
                // other failure.
                if (m_strRemoteAccess.ToUpper() == "TRUE")
                {
                    sessionTwo = NHibernateDatabaseFactory.GetISession(IHDWSConst.strDBtwo);
                }
                VitalSignsRecRules rules = new VitalSignsRecRules(new VitalSignsRecDAO(session));
                rules.SetValidate(new VitalSignsRecValidate());
                IHDVitalSignsRecQry clsVitalSignQry = new IHDVitalSignsRecQry();
                clsVitalSignQry.strPatientId = clsVitalSignActQry.strObjectID;
                // GetValueOrDefault turns a missing bound into default(DateTime), the minimum
                // date, rather than leaving it null.
                clsVitalSignQry.dtRecordingDateFrom = clsVitalSignActQry.dtActTimeFrom.GetValueOrDefault();
                clsVitalSignQry.dtRecordingDateTo = clsVitalSignActQry.dtActTimeTo.GetValueOrDefault();
                // The count of standard records is not used. The return value comes
                // only from the customised-sign lookup.
                rules.GetPatVitalSignsRecList(clsVitalSignQry, ref clsListVitalSignsRec);
                IHDVitalSignsRecList clsTmpListVitalSignsRec = new IHDVitalSignsRecList();
                // The customised-sign rules use the primary session, the same one as the standard
                // vital-sign rules.
                CustomizeSignInfoRules rule = new CustomizeSignInfoRules(new CustomizeSignInfoDAO(session));
                rule.SetValidate(new CustomizeSignInfoValidate());
                /// 自定义生命体征  
                nRet = rule.GetCustomizeSignInfo(
                                                 clsVitalSignActQry.strObjectID,
                                                 null,
                                                 clsVitalSignActQry.dtActTimeFrom.GetValueOrDefault(),
                                                 clsVitalSignActQry.dtActTimeTo.GetValueOrDefault(),
                                                 listItemName,
                                                 ref clsTmpListVitalSignsRec);
                // ToArray passes a copy of the temporary list's elements into AddRange.
                clsListVitalSignsRec.AddRange(clsTmpListVitalSignsRec.ToArray());
                this.StopSW("IHDNurse.IHDWSNurseDisp.GetVitalSignAndCustomizeSignInfo");
                return nRet;
            }
            catch (Exception e)
            {
                this.AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                // The second session is disconnected only if the remote-access flag opened one.
                session.Disconnect();
                if (sessionTwo != null)
                    sessionTwo.Disconnect();
            }
        }

        /// <summary>
        /// Fills two counts for a ward and log-time window: one from GetOrderingOperationNum and
        /// one from GetChildbirthNum. The return code is 0 whenever both calls finish without
        /// throwing, so it does not signal whether anything was counted.
        /// </summary>
        public int GetOrderPatsNum(string strWardCode, DateTime dtLogDateTimeFrom, DateTime dtLogDateTimeTo, ref int nOrderingOperationNum, ref int nChildbirthNum)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet;
                SpecialNurserecordRules rules = new SpecialNurserecordRules(new SpecialNurserecordDAO(session));
                rules.SetValidate(new SpecialNurserecordValidate());
                rules.GetOrderingOperationNum(strWardCode, dtLogDateTimeFrom, dtLogDateTimeTo, ref nOrderingOperationNum);
                rules.GetChildbirthNum(strWardCode, dtLogDateTimeFrom, dtLogDateTimeTo, ref nChildbirthNum);
                nRet = 0;
                this.StopSW("IHDNurse.IHDWSNurseDisp.UpdateSpecialNurseRecordPrintFlag");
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
        /// Passes the same ref order list to five lookups in a fixed order. The list's final
        /// content depends on how each rules call treats the entries already in it. Always returns
        /// 0 unless a call throws.
        /// </summary>
        public int GetSpecialAccountContent(string strWardCode, DateTime dtLogDateTimeFrom, DateTime dtLogDateTimeTo, ref IHDOrderList lstOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet;
                SpecialNurserecordRules rules = new SpecialNurserecordRules(new SpecialNurserecordDAO(session));
                rules.SetValidate(new SpecialNurserecordValidate());
                rules.GetLightVeinOrder(strWardCode, dtLogDateTimeFrom, dtLogDateTimeTo, ref lstOrder);
                rules.GetDeepVeinOrder(strWardCode, dtLogDateTimeFrom, dtLogDateTimeTo, ref lstOrder);
                rules.GetCatheterOrder(strWardCode, dtLogDateTimeFrom, dtLogDateTimeTo, ref lstOrder);
                rules.GetChangeBedOrder(strWardCode, dtLogDateTimeFrom, dtLogDateTimeTo, ref lstOrder);
                rules.GetDisadmissionTomorrowOrder(strWardCode, dtLogDateTimeFrom, dtLogDateTimeTo, ref lstOrder);
                nRet = 0;
                this.StopSW("IHDNurse.IHDWSNurseDisp.UpdateSpecialNurseRecordPrintFlag");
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
        /// Fills nOperationNum for the ward and window through the special-record rules. Returns 0
        /// on any non-throwing run.
        /// </summary>
        public int GetOperationNum(string strWardCode, DateTime dtLogDateTimeFrom, DateTime dtLogDateTimeTo, ref int nOperationNum)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet;
                SpecialNurserecordRules rules = new SpecialNurserecordRules(new SpecialNurserecordDAO(session));
                rules.SetValidate(new SpecialNurserecordValidate());
                rules.GetOperationNum(strWardCode, dtLogDateTimeFrom, dtLogDateTimeTo, ref nOperationNum);
                nRet = 0;
                this.StopSW("IHDNurse.IHDWSNurseDisp.UpdateSpecialNurseRecordPrintFlag");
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
        /// Counts deaths for a ward by summing ending-status ADT log entries across every
        /// department mapped to the ward within the window. Example: if the ward maps to two
        /// departments and the calls leave 3 and then 1 entries in adtLogList, nDeadPatNum ends at
        /// 3 + 1 = 4. A ward with no mapped departments yields 0.
        /// </summary>
        public int GetDeadPatNum(string strWardCode, DateTime dtLogDateTimeFrom, DateTime dtLogDateTimeTo, ref int nDeadPatNum)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet;
                AdtLogRules adtRules = new AdtLogRules(new AdtLogDAO(session));
                adtRules.SetValidate(new AdtLogValidate());
                DeptVsWardRules dptRules = new DeptVsWardRules(new DeptVsWardDAO(session));
                dptRules.SetValidate(new DeptVsWardValidate());
                IHDStrGroupCodeList DeptCodeList = new IHDStrGroupCodeList();
                dptRules.GetDeptCodeByWardCode(strWardCode, ref DeptCodeList);

                //获取死亡病人数
                nDeadPatNum = 0;
                // One list object is reused for every department, and each iteration adds its
                // Count after the call.
                IHDPatAdtLogList adtLogList = new IHDPatAdtLogList();
                IHDEnumPatStatusChgList enumlist = new IHDEnumPatStatusChgList();
                enumlist.Add(IHDEnumPatStatusChg.EnumPatStatusChg_Ending);
                for (int i = 0; i < DeptCodeList.Count; i++)
                {
                    adtRules.GetPatAdtLog(strWardCode, DeptCodeList[i], enumlist, dtLogDateTimeFrom, dtLogDateTimeTo, ref adtLogList);
                    // The null check covers a rules call that replaces the ref list with null;
                    // that department then adds nothing.
                    if (adtLogList != null)
                    {
                        nDeadPatNum = nDeadPatNum + adtLogList.Count;
                    }
                }
                nRet = 0;
                this.StopSW("IHDNurse.IHDWSNurseDisp.UpdateSpecialNurseRecordPrintFlag");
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
        /// Loads operation orders for a ward into lstOrder, with no time window. Returns 0 unless
        /// the rules call throws.
        /// </summary>
        public int GetOperationOrderList(string strWardCode, ref IHDOrderList lstOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet;
                SpecialNurserecordRules rules = new SpecialNurserecordRules(new SpecialNurserecordDAO(session));
                rules.SetValidate(new SpecialNurserecordValidate());
                rules.GetOperationOrderList(strWardCode, ref lstOrder);
                nRet = 0;
                this.StopSW("IHDNurse.IHDWSNurseDisp.UpdateSpecialNurseRecordPrintFlag");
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
        /// Loads childbirth orders for a ward into lstOrder, with no time window. As with the other
        /// ward statistics, the return code is 0 on any non-throwing run and does not show whether
        /// orders were found.
        /// </summary>
        public int GetChildBirthOrderList(string strWardCode, ref IHDOrderList lstOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRet;
                SpecialNurserecordRules rules = new SpecialNurserecordRules(new SpecialNurserecordDAO(session));
                rules.SetValidate(new SpecialNurserecordValidate());
                rules.GetChildBirthOrderList(strWardCode, ref lstOrder);
                nRet = 0;
                this.StopSW("IHDNurse.IHDWSNurseDisp.UpdateSpecialNurseRecordPrintFlag");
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
    }
}
