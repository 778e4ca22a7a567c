/*
 * Runs diagnosis-related data operations, each in the same shape: take an NHibernate session from
 * NHibernateDatabaseFactory, build a rules object around a DAO bound to that session, make one or
 * more rule calls, then disconnect the session in a finally block. Write methods wrap the work in
 * a transaction that is committed on success and rolled back in most catch blocks. Read methods
 * run with no transaction. Results return as an int code, plus a ref list that the rules layer
 * fills for reads. SaveSummary chains several of these write paths in one transaction and picks
 * sections by bit flags. Every failure is logged through AddErrorLog and rethrown as a new
 * Exception whose message is the failing method's TargetSite and whose inner exception is the
 * original.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using TALLEREN.DataModel;
using DataDeal;
using NHibernate;
using DataDeal.IHDDiagInfo;
using DataDeal.CIHDDictAdmin;
using DataDeal.IHDPatInfo;
using TALLEREN.IService;
using DataDeal.IHDOperationTreat;
using DataDeal.IHDBloodTreat;
using TALLEREN.Service.ActIndex;

namespace TALLEREN.Service
{
    /// <summary>
    /// 诊断信息接口
    /// </summary>
    public class DiagInfoService : IHDWSBase, IDiagInfoService
    {
        /// <summary>
        /// 插入诊断分类
        /// </summary>
        /// <param name="clsDiagnosisCategory"></param>
        public int InsertDiagnosisCategory(IHDDiagnosisCategory clsDiagnosisCategory)
        {
            // A new session is taken per call, and the finally block disconnects it whether the
            // insert succeeds or throws, so no session is kept between calls here.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    // StartSW runs inside the try before any work, and its matching StopSW is
                    // reached only on the success path.
                    StartSW();
                    int nRetCode = 0;
                    // The DAO is built on this same session, so the rule's writes join the
                    // transaction opened above and are committed or rolled back together.
                    DiagnosticCategoryRules diagnosticCategoryRule = new DiagnosticCategoryRules(new DiagnosticCategoryDAO(session));
                    // A fresh rules object is built per call, so the validator is attached each
                    // time before the insert runs.
                    diagnosticCategoryRule.SetValidate(new DiagnosticCategoryValidate());
                    diagnosticCategoryRule.InsertDiagnosisCategory(clsDiagnosisCategory);
                    // Success is reported as 0. A failed insert surfaces as an exception, not as a
                    // nonzero code.
                    nRetCode = 0;
                    trans.Commit();
                    // Reached only after the commit succeeds. The string is the label this
                    // operation is recorded under.
                    StopSW("IHDInpat.IHDWSDiagInfo.InsertDiagnosisCategory");
                    return nRetCode;

                }
                catch (Exception ex)
                {
                    // Rollback discards whatever the rules call wrote through this session before
                    // it failed.
                    trans.Rollback();
                    AddErrorLog(ex);
                    // The original exception is kept as the inner exception. Callers see only
                    // TargetSite's text as the message, so they must read InnerException for the
                    // real cause and exception type.
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    // Disconnect runs on both paths. The transaction object itself is disposed by
                    // the enclosing using block.
                    session.Disconnect();
                }
            }
            
           

        }


        /// <summary>
        /// 删除诊断分类
        /// </summary>
        /// <param name="clsDiagnosisCategory"></param>
        public int DeleteDiagnosisCategory(IHDDiagnosisCategory clsDiagnosisCategory)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRetCode = 0;
                    DiagnosticCategoryRules diagnosticCategoryRule = new DiagnosticCategoryRules(new DiagnosticCategoryDAO(session));
                    diagnosticCategoryRule.SetValidate(new DiagnosticCategoryValidate());
                    // The category object acts as the delete criteria for the rules layer.
                    // SaveSummary calls this same method with only patient ID and visit ID set.
                    diagnosticCategoryRule.DeleteDiagnosisCategory(clsDiagnosisCategory);
                    // Returns 0 on success, as the insert does. Any rule failure goes to the catch
                    // block instead.
                    nRetCode = 0;
                    trans.Commit();
                    StopSW("IHDInpat.IHDWSDiagInfo.DeleteDiagnosisCategory");
                    return nRetCode;
                }
                catch (Exception ex)
                {
                    trans.Rollback();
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
        /// 获取病人诊断
        /// </summary>
        /// <param name="clsPatDiagnosisQry">病人诊断查询参数</param>
        /// <param name="clsListPatDiagnosis">返回值</param>
        /// <returns>0 成功</returns>
        public int GetPatDiagnosis(IHDPatDiagnosisQry clsPatDiagnosisQry, ref IHDPatDiagnosisList clsListPatDiagnosis)
        {
            // This is a read-only path: no transaction is opened, so the query runs directly on
            // the session.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                // The code inverts the rule's result. A return of 2 gives 0 (success), while 0 or
                // a negative value leaves 1.
                int nRetCode = 1;
                IHDPatDiagnosisListRules patDiagnosisRule = new IHDPatDiagnosisListRules(new IHDPatDiagnosisListDAO(session));
                patDiagnosisRule.SetValidate(new IHDPatDiagnosisListValidate());
                // The result list is passed by ref, so the rules layer may fill or replace the
                // caller's list directly.
                int nReturn = patDiagnosisRule.GetPatDiagnosis(clsPatDiagnosisQry, ref clsListPatDiagnosis);
                if (nReturn > 0)
                {
                    nRetCode = 0;
                }
                StopSW("IHDInpat.IHDWSDiagInfo.GetPatDiagnosis");
                return nRetCode;
            }
            catch (Exception ex)
            {
                // There is no rollback here because no transaction was started. The error is
                // logged and wrapped the same way as in the write methods.
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }

        }
        /// <summary>
        /// 获取病人诊断
        /// </summary>
        /// <param name="clsListPatDiagnosisQry">病人诊断查询参数</param>
        /// <param name="clsListPatDiagnosis">返回值</param>
        /// <returns>0 成功</returns>
        public int GetMultiPatDiagnosis(IHDPatDiagnosisQryList clsListPatDiagnosisQry, ref IHDPatDiagnosisList clsListPatDiagnosis)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetCode = 1;
                IHDPatDiagnosisListRules patDiagnosisRule = new IHDPatDiagnosisListRules(new IHDPatDiagnosisListDAO(session));
                patDiagnosisRule.SetValidate(new IHDPatDiagnosisListValidate());
                // The rule returns are summed across all queries, so one positive result makes the
                // whole call report 0 even if the other queries return nothing. For example,
                // returns of 0, 2 and 0 sum to 2 and yield 0.
                int nReturnInfo = 0;
                // An empty query list skips the loop, leaves the sum at 0 and returns 1 without
                // touching the result list. A null query list throws inside the try and is wrapped
                // like any other error.
                foreach (IHDPatDiagnosisQry clsPatDiagnosisQry in clsListPatDiagnosisQry)
                {
                    // Each query gets its own temporary list, so the rules call never sees results
                    // from earlier queries.
                    IHDPatDiagnosisList clsTempPatDiagnosis = new IHDPatDiagnosisList();
                    nReturnInfo +=  patDiagnosisRule.GetPatDiagnosis(clsPatDiagnosisQry, ref clsTempPatDiagnosis);
                    // Results are added to the list the caller passed in. Nothing clears it first,
                    // so entries present on entry stay in it.
                    clsListPatDiagnosis.AddRange(clsTempPatDiagnosis.ToArray());
                }
                if (nReturnInfo > 0)
                {
                    nRetCode = 0;
                }
                // Timing is recorded under the same label as GetPatDiagnosis, so both operations
                // share one name in whatever StopSW records.
                StopSW("IHDInpat.IHDWSDiagInfo.GetPatDiagnosis");
                return nRetCode;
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
        /// 插入病人诊断列表
        /// </summary>
        /// <param name="clsListPatDiagnosis">诊断实体列表</param>
        public int InsertPatDiagnosisList(IHDPatDiagnosisList clsListPatDiagnosis)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRetCode = 0;
                    // One rules object and one validator serve every item in the list.
                    DiagnosisRules diagnosisRule = new DiagnosisRules(new DiagnosisDAO(session));
                    diagnosisRule.SetValidate(new DiagnosisValidate());
                    // All items are inserted in one transaction. If any insert throws, the
                    // rollback in the catch discards the ones already inserted, so the list is
                    // saved whole or not at all. An empty list commits with no inserts and returns
                    // 0.
                    foreach (IHDPatDiagnosis clsPatDiagnosis in clsListPatDiagnosis)
                    {
                        diagnosisRule.InsertPatDiagnosis(clsPatDiagnosis);
                    }
                    nRetCode = 0;
                    trans.Commit();
                    StopSW("IHDInpat.IHDWSDiagInfo.InsertPatDiagnosisList");
                    return nRetCode;

                }
                catch (Exception ex)
                {
                    trans.Rollback();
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
        /// 更新病人诊断
        /// </summary>
        /// <param name="clsPatDiagnosis">诊断实体</param>
        public int UpdatePatDiagnosis(IHDPatDiagnosis clsPatDiagnosis)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    // Starts at 1, and only a positive value from the rule turns it into 0.
                    int nRetCode = 1;
                    DiagnosisRules diagnosisRule = new DiagnosisRules(new DiagnosisDAO(session));
                    diagnosisRule.SetValidate(new DiagnosisValidate());
                    int nRetValue = diagnosisRule.UpdatePatDiagnosis(clsPatDiagnosis);
                    if (nRetValue > 0)
                    {
                        nRetCode = 0;
                    }
                    // The commit happens even when the rule reports no positive value. A return of
                    // 1 therefore means the call completed, not that anything was rolled back.
                    trans.Commit();
                    StopSW("IHDInpat.IHDWSDiagInfo.UpdatePatDiagnosis");
                    return nRetCode;

                }
                catch (Exception ex)
                {
                    trans.Rollback();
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
        /// 删除病人诊断
        /// </summary>
        /// <param name="clsPatDiagnosis">诊断实体</param>
        public int DeletePatDiagnosis(IHDPatDiagnosis clsPatDiagnosis)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRetCode = 0;
                    DiagnosisRules diagnosisRule = new DiagnosisRules(new DiagnosisDAO(session));
                    // The diagnosis object serves as the delete criteria. SaveSummary passes one
                    // carrying only patient ID and visit ID before it reinserts that visit's list.
                    diagnosisRule.DeletePatDiagnosis(clsPatDiagnosis);
                    nRetCode = 0;
                    trans.Commit();
                    StopSW("IHDInpat.IHDWSDiagInfo.DeletePatDiagnosis");
                    return nRetCode;

                }
                catch (Exception ex)
                {
                    trans.Rollback();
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
        /// 获取病人病理生理比较对照数据列表
        /// </summary>
        ///<param name="strPatID">病人ID</param>
        /// <param name="nVisitID">就诊ID</param>
        /// <param name="clsListPatDiagComp">病人病理生理比较对照数据列表</param>
        /// <returns>0 成功</returns>
        public int GetPatDiagCompList(string strPatID, int nVisitID, ref IHDPatDiagCompList clsListPatDiagComp)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetCode = 1;
                IHDPatDiagnosisListRules patDiagnosisRule = new IHDPatDiagnosisListRules(new IHDPatDiagnosisListDAO(session));
                patDiagnosisRule.SetValidate(new IHDPatDiagnosisListValidate());
                // This uses the diagnosis-list rules rather than the comparing rules used by the
                // insert and delete methods. The list is filled by ref, and a positive return maps
                // to 0, as in GetPatDiagnosis.
                int nReturn = patDiagnosisRule.GetPatDiagCompList(strPatID, nVisitID, ref clsListPatDiagComp);
                if (nReturn > 0)
                {
                    nRetCode = 0;
                }
                StopSW("IHDInpat.IHDWSDiagInfo.GetPatDiagCompList");
                return nRetCode;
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
        /// 插入病人病理生理
        /// </summary>
        /// <param name="clsListPatDiagComp">病人病理生理比较对照数据列表</param>
        public int InsertPatDiagComparing(IHDPatDiagCompList clsListPatDiagComp)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRetCode = 0;
                    DiagComparingRules diagComparRule = new DiagComparingRules(new DiagComparingDAO(session));
                    diagComparRule.SetValidate(new DiagComparingValidate());
                    // The whole list goes to the rules layer in one call, so per-item handling is
                    // left to it, inside this method's transaction.
                    diagComparRule.InsertPatDiagComparing(clsListPatDiagComp);
                    nRetCode = 0;
                    trans.Commit();
                    StopSW("IHDInpat.IHDWSDiagInfo.InsertPatDiagComparing");
                    return nRetCode;

                }
                catch (Exception ex)
                {
                    trans.Rollback();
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
        /// 删除病人病理生理
        /// </summary>
        /// <param name="strPatID">病人ID</param>
        /// <param name="nVisitID">就诊ID</param>
        public int DeletePatDiagComp(string strPatID, int nVisitID)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRetCode = 0;
                    DiagComparingRules diagComparRule = new DiagComparingRules(new DiagComparingDAO(session));
                    diagComparRule.SetValidate(new DiagComparingValidate());
                    // Deletion is by patient ID and visit ID alone. SaveSummary makes the same
                    // call before it reinserts a visit's comparison data.
                    diagComparRule.DeletePatDiagComp(strPatID, nVisitID);
                    nRetCode = 0;
                    trans.Commit();
                    StopSW("IHDInpat.IHDWSDiagInfo.DeletePatDiagComp");
                    return nRetCode;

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
        }

        #region 前置机操作
        /// <summary>
        /// 获取诊断分类
        /// </summary>
        /// <param name="strPatID">病人ID</param>
        /// <param name="nVisitID">就诊ID</param>
        /// <param name="clslistDiagnosticCategory">返回值</param>
        /// <returns>0 成功</returns>
        public int GetDiagnosticCategory(string strPatID, int nVisitID, ref IHDDiagnosisCategoryList clslistDiagnosticCategory)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetCode = 1;
                DiagnosticCategoryRules diagnosticCategoryRule = new DiagnosticCategoryRules(new DiagnosticCategoryDAO(session));
                diagnosticCategoryRule.SetValidate(new DiagnosticCategoryValidate());
                // The rules call fills the list by ref. A positive return maps to 0, and anything
                // else to 1.
                int nReturn = diagnosticCategoryRule.GetDiagnosticcategory(strPatID, nVisitID, ref clslistDiagnosticCategory);
                if (nReturn > 0)
                {
                    nRetCode = 0;
                }
                StopSW("IHDInpat.IHDWSDiagInfo.GetDiagnosticCategory");
                return nRetCode;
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
        /// 病案首页数据保存操作,病历内容排重操作
        /// </summary>
        /// <param name="strPatientID">患者ID</param>
        /// <param name="nVisitID">患者就诊ID</param>
        /// <param name="bCategorySummary">诊断分类是否来源病案</param>
        /// <param name="eSummarySaveFlag">保存标志</param>
        /// <param name="clsPatVisitInfo">病案首页就诊信息</param>
        /// <param name="clsListPatDiagnosis">病人诊断列表</param>
        /// <param name="clsListPatDiagComp">病人病理生理比较对照数据列表</param>
        /// <param name="clsListPatOperInfo">病人手术信息列表</param>
        /// <param name="clsBloodTransfusion">病人输血反应信息</param>
        /// <param name="clsListActIndexTemp">病历内容排重临时数据列表</param>
        /// <param name="clsListActIndex">病历内容排重数据列表</param>
        public int SaveSummary(string strPatientID, int nVisitID, bool bCategorySummary, IHDEnumSummarySaveFlag eSummarySaveFlag, IHDPatVisitInfo clsPatVisitInfo, IHDPatDiagnosisList clsListPatDiagnosis, IHDPatDiagCompList clsListPatDiagComp, IHDPatOperationInfoList clsListPatOperInfo, IHDBloodTransfusion clsBloodTransfusion, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            // One session and one transaction cover every flagged section below, so a failure in
            // any section rolls back the earlier sections of the same call.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    // Checked first, before any rules object is built. A null or empty patient ID
                    // throws IHDWSException, which the catch below rewraps as a plain Exception
                    // after rollback.
                    if (strPatientID == null || strPatientID == "") throw new IHDWSException("strPatientID不能为空");
                    int nRetCode = 0;
                    #region 病案首页就诊信息保存
                    PatMasterIndexRules modelPatMasterRule = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                    modelPatMasterRule.SetValidate(new PatMasterIndexValidate());
                    // Each section tests its own bit with a bitwise AND, so any mix of flags can
                    // be saved in one call. For example, a value with only DiagCategory and
                    // Transfusion set runs just those two sections plus the act index write at the
                    // end. The Height bit selects the visit-info update.
                    if ((eSummarySaveFlag & IHDEnumSummarySaveFlag.Height) == IHDEnumSummarySaveFlag.Height)
                    {
                        // A null argument is an error only when its section's flag is set. When
                        // the flag is clear, the argument is ignored and may be null.
                        if (clsPatVisitInfo != null)
                            modelPatMasterRule.UpdatePatVisitInfo(clsPatVisitInfo);
                        else
                            throw new IHDWSException("clsPatVisitInfo不能为null");
                    }
                    #endregion
                    #region 诊断分类数据保存
                    // Replaces the visit's diagnoses and categories: both are deleted first, then
                    // rebuilt from the incoming list, so entries absent from the list are not
                    // restored.
                    if ((eSummarySaveFlag & IHDEnumSummarySaveFlag.DiagCategory) == IHDEnumSummarySaveFlag.DiagCategory)
                    {
                        if (clsListPatDiagnosis != null)
                        {
                            DiagnosticCategoryRules diagnosticCategoryRule = new DiagnosticCategoryRules(new DiagnosticCategoryDAO(session));
                            diagnosticCategoryRule.SetValidate(new DiagnosticCategoryValidate());
                            // Only patient ID and visit ID are set, making this object the delete
                            // criteria for the visit's categories. Its other fields keep their
                            // defaults.
                            IHDDiagnosisCategory clsDiagnosisCategory = new IHDDiagnosisCategory();
                            clsDiagnosisCategory.strPatientID = strPatientID;
                            clsDiagnosisCategory.nVisitID = nVisitID;
                            diagnosticCategoryRule.DeleteDiagnosisCategory(clsDiagnosisCategory);
                            DiagnosisRules diagnosisRule = new DiagnosisRules(new DiagnosisDAO(session));
                            diagnosisRule.SetValidate(new DiagnosisValidate());
                            IHDPatDiagnosis clsPatDiagnosis = new IHDPatDiagnosis();
                            clsPatDiagnosis.strPatientID = strPatientID;
                            clsPatDiagnosis.nVisitID = nVisitID;
                            // Both deletes run before any insert, so the rebuilt rows are written
                            // after the visit's old rows are cleared.
                            diagnosisRule.DeletePatDiagnosis(clsPatDiagnosis);
                            // The dictionary rules turn each diagnosis description into the code
                            // stored on the category row.
                            DiagnosisDictRules iHDDiagnosisDictRule = new DiagnosisDictRules(new DiagnosisDictDAO(session));
                            iHDDiagnosisDictRule.SetValidate(new DiagnosisDictValidate());
                            // Every diagnosis is inserted, but a category row is added only when
                            // its description yields a code.
                            foreach (IHDPatDiagnosis clsTempPatDiagnosis in clsListPatDiagnosis)
                            {
                                diagnosisRule.InsertPatDiagnosis(clsTempPatDiagnosis);
                                clsDiagnosisCategory = new IHDDiagnosisCategory();
                                // Patient and visit come from each diagnosis item, not from
                                // strPatientID and nVisitID, so the category row follows the
                                // item's own values.
                                clsDiagnosisCategory.strPatientID = clsTempPatDiagnosis.strPatientID;
                                clsDiagnosisCategory.nVisitID = clsTempPatDiagnosis.nVisitID;
                                // The category row is tied to its diagnosis by the diagnosis
                                // number and type.
                                clsDiagnosisCategory.nDiagnosisNo = clsTempPatDiagnosis.nDiagNo;
                                clsDiagnosisCategory.eDiagnosisType = clsTempPatDiagnosis.eDiagnosisType;
                                // Reset to empty for each item, so a lookup that sets nothing
                                // cannot reuse the previous item's code.
                                string strDiagCode = string.Empty;
                                iHDDiagnosisDictRule.GetDiagnosisCode(clsTempPatDiagnosis.strDiagDesc, ref strDiagCode);
                                clsDiagnosisCategory.strDiagnosisCode = strDiagCode;
                                // Example: three diagnoses, where the dictionary gives codes for
                                // only two of the descriptions, yield three diagnosis rows and two
                                // category rows.
                                if (strDiagCode != null && strDiagCode != string.Empty)
                                {
                                    diagnosticCategoryRule.InsertDiagnosisCategory(clsDiagnosisCategory);
                                }
                            }
                        }
                        else
                            throw new IHDWSException("clsListPatDiagnosis不能为null");

                    }
                    #endregion
                    #region 病理生理
                    // Clears the visit's comparison data, then inserts the new list only if it has
                    // entries. A non-null empty list therefore just clears the visit.
                    if ((eSummarySaveFlag & IHDEnumSummarySaveFlag.pathophy) == IHDEnumSummarySaveFlag.pathophy)
                    {
                        if (clsListPatDiagComp != null)
                        {
                            DiagComparingRules diagComparRule = new DiagComparingRules(new DiagComparingDAO(session));
                            diagComparRule.SetValidate(new DiagComparingValidate());
                            diagComparRule.DeletePatDiagComp(strPatientID, nVisitID);
                            if (clsListPatDiagComp.Count > 0)
                            {
                                diagComparRule.InsertPatDiagComparing(clsListPatDiagComp);
                            }
                        }
                        else
                            throw new IHDWSException("clsListPatDiagComp不能为null");
                    }
                    #endregion
                    #region 手术
                    if ((eSummarySaveFlag & IHDEnumSummarySaveFlag.operation) == IHDEnumSummarySaveFlag.operation)
                    {
                        if (clsListPatOperInfo != null)
                        {
                            // The operation rules take the session directly rather than a DAO, and
                            // no validator is attached here.
                            OperationRules iHDOperationRule = new OperationRules(session);
                            IHDPatOperationInfo clsPatOperInfo = new IHDPatOperationInfo();
                            clsPatOperInfo.strPatientID = strPatientID;
                            clsPatOperInfo.nVisitID = nVisitID;
                            // Deletes by patient ID and visit ID, then inserts each incoming item,
                            // following the same delete-then-insert order as the other sections.
                            iHDOperationRule.DeletePatOperInfo(clsPatOperInfo);
                            foreach (IHDPatOperationInfo clsTempPatOperInfo in clsListPatOperInfo)
                                iHDOperationRule.InsertPatOperInfo(clsTempPatOperInfo);
                        }
                        else
                        {
                            throw new IHDWSException("clsListPatOperInfo不能为null");
                        }
                    }
                    #endregion
                    #region 输血反应
                    if ((eSummarySaveFlag & IHDEnumSummarySaveFlag.Transfusion) == IHDEnumSummarySaveFlag.Transfusion)
                    {
                        if (clsBloodTransfusion != null)
                        {
                            // The single transfusion record replaces the visit's existing data: a
                            // delete by patient and visit, then one insert.
                            BloodTransfusionRules bloodTransfusionRule = new BloodTransfusionRules(new BloodTransfusionDAO(session));
                            bloodTransfusionRule.SetValidate(new BloodTransfusionValidate());
                            bloodTransfusionRule.DeleteBloodTransfusion(strPatientID, nVisitID);
                            bloodTransfusionRule.InsertBloodTransfusion(clsBloodTransfusion);
                        }
                        else
                        {
                            throw new IHDWSException("clsBloodTransfusion不能为null");
                        }
                    }
                    #endregion
                    #region 病历内容排重
                    // Runs on every call whatever the flags are, after all the database sections
                    // and before the commit. If it throws, the transaction is rolled back.
                    ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                    #endregion
                    nRetCode = 0;
                    // The commit happens only after every flagged section and the act index write
                    // have succeeded.
                    trans.Commit();
                    StopSW("IHDInpat.IHDWSDiagInfo.SaveSummary");
                    return nRetCode;
                }

                catch (Exception ex)
                {
                    // Rollback undoes every section already written in this call, including
                    // earlier sections whose own steps succeeded.
                    trans.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }


        }
        #endregion
    }
}
