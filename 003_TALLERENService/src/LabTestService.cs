/*
 * Exposes lab-test operations as a service class that allows ASP.NET compatibility. The operations
 * cover creating and deleting lab test applications, keeping lab test order templates, issuing new
 * test numbers, and querying results, specimens, report items, reminders and prepayments. Every
 * public method opens an NHibernate session from NHibernateDatabaseFactory, builds Rules objects
 * that each wrap a DAO on that same session, calls them, and disconnects the session in a finally
 * block. Methods that write begin a transaction first, so all their Rules calls and any action
 * index write commit together or roll back together. Most read methods return 0 when the Rules
 * call counts at least one record and 1 otherwise, handing data back through ref parameters. Any
 * exception goes to AddErrorLog and is rethrown wrapped in a new Exception.
 */
using System;
using System.Collections.Generic;

using TALLEREN.IService;

using DataDeal;
using DataDeal.IHDCheckDeal;
using DataDeal.IHDSystemInfo;

using ModelMapping;
using TALLEREN.DataModel;

using NHibernate;

namespace TALLEREN.Service
{
    /// <summary>
    /// LabTestService
    /// </summary>
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class LabTestService : IHDWSBase, ILabTestService
    {
        #region 对外服务

        /// <summary>
        /// 删除检验医令模板
        /// </summary>
        /// <param name="lLabTestTemplateID"></param>
        /// <returns></returns>
        public int DeleteLabTestTemplate(long lLabTestTemplateID)
        {
            // Each call takes its own session from the factory, and the Rules and DAO objects
            // created below are all bound to it. That shared session is what lets one transaction
            // cover both the master delete and the item delete.
            ISession session = NHibernateDatabaseFactory.GetISession();
            // The transaction is opened before the try so that the catch block can roll it back.
            // The using block disposes it after the commit or rollback.
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    // StartSW runs first, and StopSW is reached only on success, with a label
                    // string passed for this method. When an exception is thrown, StopSW is
                    // skipped.
                    StartSW();

                    int nResult;
                    LabTestTemplateMasterRules labTestTemplateMasterRules = new LabTestTemplateMasterRules(
                        new LabTestTemplateMasterDAO(session));
                    LabTestTemplateItemsRules labTestTemplateItemsRules = new LabTestTemplateItemsRules(
                        new LabTestTemplateItemsDAO(session));
                    // The template header row is removed first, then the item rows for the same
                    // template; both deletes key on lLabTestTemplateID alone.
                    labTestTemplateMasterRules.DeleteLabTestTemplateMaster(lLabTestTemplateID);
                    labTestTemplateItemsRules.DeleteLabTestTemplateItem(lLabTestTemplateID);

                    // 0 is the only value this method returns. Failure is signalled by an
                    // exception, never by a return code.
                    nResult = 0;
                    // Commit happens only after both deletes have succeeded; if either throws,
                    // nothing from this call is committed.
                    trans.Commit();

                    StopSW("IHDClinic.IHDWSTest.DeleteLabTestTemplate");
                    return nResult;
                }
                catch (Exception e)
                {
                    // Rollback undoes whatever the session already wrote in this transaction, and
                    // only then is the error logged.
                    trans.Rollback();
                    AddErrorLog(e);
                    // The rethrown exception keeps the original as InnerException, and its message
                    // is the signature of the method where the original was thrown. Callers
                    // therefore always see a plain Exception, not the original exception type.
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    // Disconnect runs on success and on failure alike, after the transaction has
                    // been committed or rolled back.
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 删除检验申请
        /// </summary>
        /// <param name="strApplyNum"></param>
        /// <param name="clsListActIndexTemp"></param>
        /// <param name="clsListActIndex"></param>
        /// <returns></returns>
        public int DeletePatLabTestApply(string strApplyNum, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            // The two lab test Rules objects below share this session and therefore the one
            // transaction.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;
                    LabTestItemsRules labTestItemsRules = new LabTestItemsRules(
                        new LabTestItemsDAO(session));
                    LabTestMasterRules labTestMasterRules = new LabTestMasterRules(
                        new LabTestMasterDAO(session));
                    // Item rows are deleted before the master row, and both are selected by the
                    // application number strApplyNum.
                    labTestItemsRules.DeletePatLabTestItems(strApplyNum);
                    labTestMasterRules.DeletePatLabTestMaster(strApplyNum);
                    // The caller's action index entries are written through the ActServiceAccess
                    // singleton inside this try. An exception from that write therefore rolls back
                    // the two deletes above.
                    TALLEREN.Service.ActIndex.ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);

                    // Returns 0 on success; any failure reaches the caller as the wrapped
                    // exception after rollback.
                    nResult = 0;
                    trans.Commit();

                    StopSW("IHDClinic.IHDWSTest.DeletePatLabTestApply");
                    return nResult;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 判断检验号是否存在
        /// </summary>
        /// <param name="strTestNo"></param>
        /// <param name="bExists"></param>
        public int ExistsLabTestNo(string strTestNo, ref bool bExists)
        {
            // This is a read-only lookup, so no transaction is opened, only a session that is
            // disconnected in finally.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult;

                LabTestMasterRules labTestMasterRules = new LabTestMasterRules(
                    new LabTestMasterDAO(session));
                // The answer comes back through bExists by reference. Nothing returned by the
                // Rules call is used here.
                labTestMasterRules.ExistsLabTestNo(strTestNo, ref bExists);

                // The return code is 0 whenever no exception occurs, whether or not the number
                // exists, so callers must read bExists for the answer.
                nResult = 0;
                StopSW("IHDClinic.IHDWSTest.ExistsLabTestNo");
                return nResult;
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
        /// 取新创建的检验号
        /// </summary>
        /// <param name="strTestNo"></param>
        /// <returns></returns>
        public int FetchNewLabTestNo(ref string strTestNo)
        {
            // No transaction is opened here: the number is fetched and the date prefix read on one
            // session, which is then disconnected.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult;

                LabTestMasterRules labTestMasterRules = new LabTestMasterRules(
                    new LabTestMasterDAO(session));
                // strTestNo first receives the number produced by the lab test master rules; the
                // date prefix is added to it below.
                labTestMasterRules.FetchNewLabTestNo(ref strTestNo);

                SystemPolicyRules systemPolicyRules = new SystemPolicyRules(
                    new SystemPolicyDAO(session));
                // new DateTime() is the type's default value. It serves only as a placeholder
                // until GetDBSysDate fills it by reference.
                DateTime dtNow = new DateTime();
                // The date is read through the system policy rules on the same session, not from
                // the local clock of this process.
                systemPolicyRules.GetDBSysDate(ref dtNow);
                // The final number is six digits of that date, two each for year, month and day,
                // followed by the fetched number. For example, a fetched 0042 becomes the six
                // yyMMdd digits followed by 0042, ten characters in all.
                strTestNo = dtNow.ToString("yyMMdd") + strTestNo;

                nResult = 0;
                StopSW("IHDClinic.IHDWSTest.FetchNewLabTestNo");
                return nResult;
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
        /// 获得新增的检验医嘱模板ID
        /// </summary>
        /// <param name="lLabTestTemplateID"></param>
        /// <returns></returns>
        public int FetchNewLabTestTemplateID(ref long lLabTestTemplateID)
        {
            // Read path with no transaction; the new template ID is produced by the template
            // master rules and returned through the ref parameter.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                int nResult;
                LabTestTemplateMasterRules labTestTemplateMasterRules = new LabTestTemplateMasterRules(
                    new LabTestTemplateMasterDAO(session));

                // StartSW is called after the Rules object is built, so unlike most methods here,
                // the construction falls outside the StartSW/StopSW span.
                StartSW();
                labTestTemplateMasterRules.FetchNewLabTestTemplateID(ref lLabTestTemplateID);
                // Always 0 on success; this call has no record-count check.
                nResult = 0;

                StopSW("IHDClinic.IHDWSTest.FetchNewLabTestTemplateID");
                return nResult;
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
        /// 根据检验项目编码获得检验指标归类
        /// </summary>
        /// <param name="strItemCode"></param>
        /// <param name="strItemClass"></param>
        /// <returns></returns>
        public int GetItemClassByItemCode(string strItemCode, ref string strItemClass)
        {
            // This is the single-lookup pattern shared by most read methods below: one session,
            // one Rules object, one call, and a return code mapped from the record count.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                // The code defaults to 1, meaning nothing was found. It switches to 0 only when
                // the lookup reports at least one row.
                int nResult = 1;

                LabItemVsClassRules labItemVsClassRules = new LabItemVsClassRules(
                    new LabItemVsClassDAO(session));
                // The item class is written into strItemClass by reference, and the return value
                // is the number of matching records. For example, a count of 0 leaves the code at
                // 1, while a count of 2 gives 0.
                int nRecordCount = labItemVsClassRules.GetItemClassByItemCode(strItemCode, ref strItemClass);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.GetItemClassByItemCode");
                return nResult;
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
        /// 根据检验项目编码获得检验结果的报告参考信息
        /// </summary>
        /// <param name="strItemCode"></param>
        /// <param name="clsLabReportItem"></param>
        /// <returns></returns>
        public int GetLabReportItemInfo(string strItemCode, ref IHDLabReportItem clsLabReportItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabReportItemDictRules labReportItemDictRules = new LabReportItemDictRules(
                    new LabReportItemDictDAO(session));
                // clsLabReportItem is filled by reference from the report item dictionary rules; a
                // count of 0 yields code 1.
                int nRecordCount = labReportItemDictRules.GetLabReportItemInfo(strItemCode, ref clsLabReportItem);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.GetLabReportItemInfo");
                return nResult;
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
        /// 获得患者的检验结果
        /// </summary>
        /// <param name="clsLabResultQry"></param>
        /// <param name="clsListLabResult"></param>
        /// <returns></returns>
        public int GetLabResult(IHDLabResultQry clsLabResultQry, ref IHDLabResultList clsListLabResult)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabTestRules labTestRules = new LabTestRules(
                    new LabTestDAO(session));
                // The query criteria travel in clsLabResultQry and the results land in
                // clsListLabResult. Because only the count decides the code, an empty result is
                // reported as 1, not as an exception.
                int nRecordCount = labTestRules.GetLabResult(clsLabResultQry, ref clsListLabResult);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.GetLabResult");
                return nResult;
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
        /// 取检验指标集归类项目
        /// </summary>
        /// <param name="strClassName"></param>
        /// <param name="clsListLabSheetItem"></param>
        /// <returns></returns>
        public int GetLabSheetItemByClassName(string strClassName, ref IHDLabSheetItemList clsListLabSheetItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabSheetItemsRules labSheetItemsRules = new LabSheetItemsRules(
                    new LabSheetItemsDAO(session));
                // Looks sheet items up by class name, whereas GetLabSheetItem below looks them up
                // by sheet ID. Both use the same LabSheetItemsRules type and the same 0/1 mapping.
                int nRecordCount = labSheetItemsRules.GetLabSheetItemByClassName(strClassName, ref clsListLabSheetItem);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.GetLabSheetItem");
                return nResult;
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
        /// 取检验指标集项目
        /// </summary>
        /// <param name="strSheetID"></param>
        /// <param name="clsListLabSheetItem"></param>
        /// <returns></returns>
        public int GetLabSheetItem(string strSheetID, ref IHDLabSheetItemList clsListLabSheetItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabSheetItemsRules labSheetItemsRules = new LabSheetItemsRules(
                    new LabSheetItemsDAO(session));
                // Sheet ID lookup. When no items match, the list is whatever the rules left in it,
                // and the method returns 1.
                int nRecordCount = labSheetItemsRules.GetLabSheetItem(strSheetID, ref clsListLabSheetItem);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.GetLabSheetItem");
                return nResult;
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
        /// 根据检验号获得检验医嘱
        /// </summary>
        /// <param name="strTestNo"></param>
        /// <param name="clsPatLabTest"></param>
        /// <returns></returns>
        public int GetLabTestByTestNo(string strTestNo, ref IHDPatLabTest clsPatLabTest)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabTestRules labTestRules = new LabTestRules(
                    new LabTestDAO(session));
                // Fetches one lab test order by test number into clsPatLabTest; 0 means at least
                // one record matched.
                int nRecordCount = labTestRules.GetLabTestByTestNo(strTestNo, ref clsPatLabTest);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.GetLabTestByTestNo");
                return nResult;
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
        /// 得到检验号,检验日期列表
        /// </summary>
        /// <param name="strPatientId"></param>
        /// <param name="nVisitId"></param>
        /// <param name="clsListLabTestNoAndDate"></param>
        /// <returns></returns>
        public int GetLabTestNoAndDateList(string strPatientId, int nVisitId, ref IHDLabTestNoAndDateList clsListLabTestNoAndDate)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabTestRules labTestRules = new LabTestRules(
                    new LabTestDAO(session));
                // Lists test numbers and dates for one patient visit, keyed by patient ID and
                // visit number together.
                int nRecordCount = labTestRules.GetLabTestNoAndDateList(strPatientId, nVisitId, ref clsListLabTestNoAndDate);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.GetSpecimen");
                return nResult;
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
        /// 获得检验结果状态
        /// </summary>
        /// <param name="clsListLabTestNo"></param>
        /// <param name="clsListLabResultStatusInfo"></param>
        /// <returns></returns>
        public int GetLabTestResultStatusList(IHDTestNoList clsListLabTestNo, ref IHDLabResultStatusInfoList clsListLabResultStatusInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabTestMasterRules labTestMasterRules = new LabTestMasterRules(new LabTestMasterDAO(session));
                // Statuses for several test numbers are fetched in one call to the lab test master
                // rules, not to LabTestRules. The code is 0 if any status row comes back at all,
                // even if some of the input numbers produced none.
                int nRecordCount = labTestMasterRules.GetLabResultStatusList(clsListLabTestNo, ref clsListLabResultStatusInfo);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.GetLabTestResultStatusList");
                return nResult;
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
        /// 获得检验医嘱模板的ID
        /// </summary>
        /// <param name="strDeptCode"></param>
        /// <param name="strTemplateName"></param>
        /// <param name="lLabTestTemplateID"></param>
        /// <returns></returns>
        public int GetLabTestTemplateID(string strDeptCode, string strTemplateName, ref long lLabTestTemplateID)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRecordCount;
                int nResult = 1;

                LabTestTemplateMasterRules labTestTemplateMasterRules = new LabTestTemplateMasterRules(
                    new LabTestTemplateMasterDAO(session));

                // The template is identified by department code plus template name. Its ID comes
                // back through lLabTestTemplateID, and a count of 0 gives code 1.
                nRecordCount = labTestTemplateMasterRules.GetLabTestTemplateID(strDeptCode, strTemplateName, ref lLabTestTemplateID);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.GetLabTestTemplateID");
                return nResult;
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
        /// 取检验医嘱模板的明细
        /// </summary>
        /// <param name="lLabTestTemplateID"></param>
        /// <param name="clsListLabTestTemplateItem"></param>
        /// <returns></returns>
        public int GetLabTestTemplateItemList(long lLabTestTemplateID, ref IHDLabTestTemplateItemList clsListLabTestTemplateItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabTestTemplateItemsRules labTestTemplateItemsRules = new LabTestTemplateItemsRules(
                    new LabTestTemplateItemsDAO(session));
                // Items of one template are fetched by template ID; an ID with no items returns 1.
                int nRecordCount = labTestTemplateItemsRules.GetLabTestTemplateItemList(lLabTestTemplateID, ref clsListLabTestTemplateItem);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }


                StopSW("IHDClinic.IHDWSTest.GetLabTestTemplateItemList");
                return nResult;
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
        /// 取检验医嘱模板列表
        /// </summary>
        /// <param name="strDeptCode"></param>
        /// <param name="clsListLabTestTemplateMaster"></param>
        /// <returns></returns>
        public int GetLabTestTemplateMasterList(string strDeptCode, ref IHDLabTestTemplateMasterList clsListLabTestTemplateMaster)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                // This list comes from the IHD-prefixed template master Rules and DAO types, not
                // the LabTestTemplateMasterRules used by the other template methods. The only
                // criterion passed is the department code.
                IHDLabTestTemplateMasterRules labTestTemplateMasterListRules = new IHDLabTestTemplateMasterRules(
                    new IHDLabTestTemplateMasterDAO(session));
                int nRecordCount = labTestTemplateMasterListRules.GetLabTestTemplateMasterList(strDeptCode, ref clsListLabTestTemplateMaster);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }


                StopSW("IHDClinic.IHDWSTest.GetLabTestTemplateMasterList");
                return nResult;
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
        /// 获得病人检验信息
        /// </summary>
        /// <param name="clsPatLabTestQry"></param>
        /// <param name="clsListLabTestApply"></param>
        /// <returns></returns>
        public int GetPatLabTestAllList(IHDPatLabTestQry clsPatLabTestQry, ref IHDLabTestApplyList clsListLabTestApply)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabTestRules labTestRules = new LabTestRules(
                    new LabTestDAO(session));
                // Returns the applications matching clsPatLabTestQry through clsListLabTestApply,
                // with code 0 when any were found.
                int nRecordCount = labTestRules.GetPatLabTestAllList(clsPatLabTestQry, ref clsListLabTestApply);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.GetPatLabTestAllList");
                return nResult;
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
        /// 根据报告项目编码获取报告项目最新结果列表，用于护士进行体征录入
        /// </summary>
        /// <param name="clsPatLabTestItemResultQry"></param>
        /// <param name="clsListPatLabTestResult"></param>
        /// <returns></returns>
        public int GetPatLabTestItemResultList(IHDPatLabTestItemResultQry clsPatLabTestItemResultQry, ref IHDPatLabTestResultList clsListPatLabTestResult)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabTestRules labTestRules = new LabTestRules(
                    new LabTestDAO(session));
                // The results are gathered by LabTestRules, and the selection criteria are held
                // entirely in clsPatLabTestItemResultQry.
                int nRecordCount = labTestRules.GetPatLabTestItemResultList(clsPatLabTestItemResultQry, ref clsListPatLabTestResult);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.GetPatLabTestItemResultList");
                return nResult;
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
        /// 获得病人的预缴金
        /// </summary>
        /// <param name="strPatientId"></param>
        /// <param name="nVisitId"></param>
        /// <param name="dPrepayments"></param>
        /// <param name="dTotalCharge"></param>
        /// <returns></returns>
        public int GetPrepayments(string strPatientId, int nVisitId, ref double? dPrepayments, ref double? dTotalCharge)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                // Uses the in-hospital patient Rules from the patient info namespace rather than a
                // lab Rules type.
                DataDeal.IHDPatInfo.PatsInHospitalRules patsInHospitalRules = new DataDeal.IHDPatInfo.PatsInHospitalRules(
                    new DataDeal.IHDPatInfo.PatsInHospitalDAO(session));
                // Both amounts are nullable doubles written by reference, so a caller must handle
                // null in either one. The code is 0 when the lookup counted at least one record.
                int nRecordCount = patsInHospitalRules.GetPrepayments(strPatientId, nVisitId,
                                                        ref dPrepayments, ref dTotalCharge);
                if (nRecordCount > 0) nResult = 0;

                StopSW("IHDClinic.IHDWSTest.GetSpecimen");
                return nResult;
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
        /// 获得临床提示信息
        /// </summary>
        /// <param name="clsListRemindCaptionQry"></param>
        /// <param name="clsListRemindCaption"></param>
        /// <returns></returns>
        public int GetRemindCaption(IHDRemindCaptionQryList clsListRemindCaptionQry, ref IHDRemindCaptionList clsListRemindCaption)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabTestRules labTestRules = new LabTestRules(
                    new LabTestDAO(session));
                // A list of query entries goes in and reminder captions come out, with code 0 when
                // at least one caption record was counted.
                int nRecordCount = labTestRules.GetRemindCaption(clsListRemindCaptionQry, ref clsListRemindCaption);
                if (nRecordCount > 0) nResult = 0;

                StopSW("IHDClinic.IHDWSTest.GetRemindCaption");
                return nResult;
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
        /// 取项目报告项目列表
        /// </summary>
        /// <param name="listLabReportItem"></param>
        /// <returns></returns>
        public int GetReportItemList(ref IHDLabReportItemList listLabReportItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabReportItemDictRules rulesLabReport = new LabReportItemDictRules(
                    new LabReportItemDictDAO(session));
                // Unlike the other read methods, this one returns whatever GetReportItemList
                // returns, not a 0/1 mapping of a record count, so the meaning of the code is set
                // by the rules class.
                nResult = rulesLabReport.GetReportItemList(ref listLabReportItem);

                StopSW("IHDClinic.IHDWSTest.GetReportItemList");
                return nResult;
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
        /// 取出已选中检验指标项
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <param name="nVisitID"></param>
        /// <param name="listItemName"></param>
        /// <returns></returns>
        public int GetSelectedReportItem(string strPatientID, int nVisitID, ref List<string> listItemName)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                PatInterestLabItemRules rulesPat = new PatInterestLabItemRules(
                    new PatInterestLabItemDAO(session));

                DataDeal.IHDDiagInfo.IHDPatDiagnosisListRules rulesDiag = new DataDeal.IHDDiagInfo.IHDPatDiagnosisListRules(
                    new DataDeal.IHDDiagInfo.IHDPatDiagnosisListDAO(session));

                DiagnosisInterestLabItemRules rulesDiagItem = new DiagnosisInterestLabItemRules(
                    new DiagnosisInterestLabItemDAO(session));

                //根据病人及主次诊断得到病人关注的检验指标项
                IHDPatDiagnosisQry qry = new IHDPatDiagnosisQry();
                // listDiag and listDiagName are used only on the fallback path, when the patient
                // has no saved selection.
                IHDPatDiagnosisList listDiag = new IHDPatDiagnosisList();
                List<string> listDiagName = new List<string>();

                // qry is given the same patient and visit, so that the diagnosis lookup matches
                // the selection lookup.
                qry.strPatientID = strPatientID;
                qry.nVisitID = nVisitID;

                // The first choice is the patient's own saved list of items for this visit,
                // written directly into listItemName.
                int nRecordCount = rulesPat.GetPatInterestLabItem(strPatientID, nVisitID, ref listItemName);
                // The fallback runs only when the saved list has no records. Items are then
                // derived from the patient's diagnoses for the same visit.
                if (nRecordCount == 0)
                {
                    // The diagnosis query's return value is ignored; only what it puts into
                    // listDiag matters.
                    rulesDiag.GetPatDiagnosis(qry, ref listDiag);
                    //是否有主次诊断
                    if (listDiag.Count > 0)
                    {
                        foreach (IHDPatDiagnosis item in listDiag)
                        {
                            // Diagnoses with a null or empty description are skipped, so a visit
                            // whose diagnoses all lack descriptions gets no fallback items.
                            if (item.strDiagDesc != null && item.strDiagDesc != string.Empty)
                            {
                                listDiagName.Add(item.strDiagDesc);
                            }
                        }
                    }

                    if (listDiagName.Count > 0)
                    {
                        // The diagnosis-based lookup runs only when at least one description was
                        // collected. It writes its items into the same listItemName the caller
                        // receives.
                        rulesDiagItem.GetDiagnosisInterestLabItem(listDiagName, ref listItemName);
                    }
                }

                // The code reflects only the saved selection: 0 when it had rows, otherwise 1,
                // even if the diagnosis fallback filled listItemName. Callers must check the list
                // itself to know whether items came back.
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.GetReportItemDict");
                return nResult;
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
        /// 得到标本
        /// </summary>
        /// <param name="clsGetSpecimenQry"></param>
        /// <param name="lststrSpecimen"></param>
        /// <returns></returns>
        public int GetSpecimen(IHDGetSpecimenQry clsGetSpecimenQry, ref List<string> lststrSpecimen)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabTestRules labTestRules = new LabTestRules(
                    new LabTestDAO(session));
                // Specimens are returned as plain strings in lststrSpecimen, and the query
                // criteria are held in clsGetSpecimenQry.
                int nRecordCount = labTestRules.GetSpecimen(clsGetSpecimenQry, ref lststrSpecimen);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.GetSpecimen");
                return nResult;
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
        /// 插入检验申请模板
        /// </summary>
        /// <param name="clsLabTestTemplateMaster"></param>
        /// <param name="clsListLabTestTemplateItem"></param>
        /// <returns></returns>
        public int InsertLabTestTemplate(IHDLabTestTemplateMaster clsLabTestTemplateMaster, IHDLabTestTemplateItemList clsListLabTestTemplateItem)
        {
            // This insert pattern is shared by the template and application writes: the header
            // first, then each item, all on one session and committed once.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;
                    LabTestTemplateMasterRules labTestTemplateMasterRules = new LabTestTemplateMasterRules(
                        new LabTestTemplateMasterDAO(session));
                    LabTestTemplateItemsRules labTestTemplateItemsRules = new LabTestTemplateItemsRules(
                        new LabTestTemplateItemsDAO(session));
                    // The master row is inserted before any item. This method does not set a
                    // template ID on the items, so each item is inserted with whatever link it
                    // already carries.
                    labTestTemplateMasterRules.InsertLabTestTemplateMaster(clsLabTestTemplateMaster);
                    // An empty item list inserts just the template header. An item that fails to
                    // insert rolls back the header as well.
                    foreach (IHDLabTestTemplateItem LabTestTemplateItem in clsListLabTestTemplateItem)
                    {
                        labTestTemplateItemsRules.InsertLabTestTemplateItem(LabTestTemplateItem);
                    }

                    nResult = 0;
                    trans.Commit();

                    StopSW("IHDClinic.IHDWSTest.InsertLabTestTemplate");
                    return nResult;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// 插入检验申请
        /// </summary>
        /// <param name="clsLabTestApply"></param>
        /// <param name="clsListActIndexTemp"></param>
        /// <param name="clsListActIndex"></param>
        /// <returns></returns>
        public int InsertPatLabTestApply(IHDLabTestApply clsLabTestApply, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;
                    LabTestMasterRules labTestMasterRules = new LabTestMasterRules(
                        new LabTestMasterDAO(session));
                    LabTestItemsRules labTestItemsRules = new LabTestItemsRules(
                        new LabTestItemsDAO(session));
                    // The application header comes from clsLabTestApply, and its items come from
                    // that object's clsListLabTestItem, so the items travel inside the header
                    // rather than as a separate argument.
                    labTestMasterRules.InsertPatLabTestMaster(clsLabTestApply);
                    // If clsLabTestApply.clsListLabTestItem is null, foreach throws, and the whole
                    // transaction is rolled back, including the header insert.
                    foreach (IHDLabTestItem labTestItem in clsLabTestApply.clsListLabTestItem)
                    {
                        labTestItemsRules.InsertPatLabTestItems(labTestItem);
                    }
                    // The action index write comes last, after the lab rows. It sits inside the
                    // same try, so a failure there undoes the rows above.
                    TALLEREN.Service.ActIndex.ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);

                    nResult = 0;
                    trans.Commit();

                    StopSW("IHDClinic.IHDWSTest.InsertPatLabTestApply");
                    return nResult;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 保存开立检验-住院
        /// </summary>
        /// <param name="clsLabTestApply"></param>
        /// <param name="clsListDocOrder"></param>
        /// <param name="clsListActIndexTemp"></param>
        /// <param name="clsListActIndex"></param>
        /// <returns></returns>
        public int SaveInpLabTestApply(IHDLabTestApply clsLabTestApply, ref IHDDocOrderList clsListDocOrder,
            IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            // Inpatient save: the lab application, the doctor orders and the action index entries
            // all go through one transaction, so none of them is kept unless all succeed.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;

                    LabTestMasterRules labTestMasterRules = new LabTestMasterRules(
                        new LabTestMasterDAO(session));
                    LabTestItemsRules labTestItemsRules = new LabTestItemsRules(
                        new LabTestItemsDAO(session));
                    labTestMasterRules.InsertPatLabTestMaster(clsLabTestApply);
                    foreach (IHDLabTestItem labTestItem in clsLabTestApply.clsListLabTestItem)
                    {
                        labTestItemsRules.InsertPatLabTestItems(labTestItem);
                    }

                    // The doctor order Rules object is created after the lab rows are written and
                    // sits on the same session, so its inserts join the same transaction.
                    DataDeal.IHDOrdersTreat.DoctorOrderRules doctorOrderRules = new DataDeal.IHDOrdersTreat.DoctorOrderRules(
                        new DataDeal.IHDOrdersTreat.DoctorOrderDAO(session));
                    // Each order in clsListDocOrder is inserted as given. This method never
                    // reassigns the list, so what the ref parameter hands back is the caller's own
                    // list.
                    foreach (IHDDocOrder docOrder in clsListDocOrder)
                    {
                        doctorOrderRules.InsertDoctorOrder(docOrder);
                    }

                    // Action index entries are written after the doctor orders, still before the
                    // commit.
                    TALLEREN.Service.ActIndex.ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);

                    nResult = 0;
                    trans.Commit();

                    StopSW("IHDClinic.IHDWSTest.SaveInpLabTestApply");
                    return nResult;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 保存开立检验-门诊
        /// </summary>
        /// <param name="clsLabTestApply"></param>
        /// <param name="clsListOutpTreat"></param>
        /// <param name="clsOutpOrder"></param>
        /// <param name="clsListActIndexTemp"></param>
        /// <param name="clsListActIndex"></param>
        /// <returns></returns>
        public int SaveOutpLabTestApply(IHDLabTestApply clsLabTestApply, IHDOutpTreatList clsListOutpTreat, ref IHDOutpOrder clsOutpOrder,
            IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            // Outpatient save, all in one transaction: lab rows, outpatient treatment records, one
            // outpatient order stamped with a system date, and action index entries.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;

                    LabTestMasterRules labTestMasterRules = new LabTestMasterRules(
                        new LabTestMasterDAO(session));
                    LabTestItemsRules labTestItemsRules = new LabTestItemsRules(
                        new LabTestItemsDAO(session));
                    labTestMasterRules.InsertPatLabTestMaster(clsLabTestApply);
                    foreach (IHDLabTestItem labTestItem in clsLabTestApply.clsListLabTestItem)
                    {
                        labTestItemsRules.InsertPatLabTestItems(labTestItem);
                    }

                    DataDeal.IHDDiagTreatAdmin.OutpTreatRecRules outpTreatRecRules = new DataDeal.IHDDiagTreatAdmin.OutpTreatRecRules(
                        new DataDeal.IHDDiagTreatAdmin.OutpTreatRecDAO(session));
                    // The outpatient treatment Rules is given a validator through SetValidate
                    // before InsertOutpTreatList is called, unlike the lab Rules objects, which
                    // get none here.
                    outpTreatRecRules.SetValidate(new DataDeal.IHDDiagTreatAdmin.OutpTreatRecValidate());
                    // The whole treatment list is handed over in one call rather than item by
                    // item.
                    outpTreatRecRules.InsertOutpTreatList(clsListOutpTreat);

                    SystemPolicyRules systemPolicyRules = new SystemPolicyRules(
                        new SystemPolicyDAO(session));
                    // The system policy Rules also gets its validator before its date is read.
                    systemPolicyRules.SetValidate(new SystemPolicyValidate());
                    DateTime tempTime = new DateTime();
                    // tempTime starts as DateTime's default value and takes its date from
                    // GetDBSysDate.
                    systemPolicyRules.GetDBSysDate(ref tempTime);
                    // The order date is overwritten with that date, whatever the caller put there.
                    // Because clsOutpOrder is passed by ref, the caller receives the stamped date.
                    clsOutpOrder.dtOrderDate = tempTime;

                    DataDeal.IHDDiagTreatAdmin.OutpOrdersRules outpOrdersRules = new DataDeal.IHDDiagTreatAdmin.OutpOrdersRules(
                        new DataDeal.IHDDiagTreatAdmin.OutpOrdersDAO(session));
                    outpOrdersRules.SetValidate(new DataDeal.IHDDiagTreatAdmin.OutpOrdersValidate());
                    // The outpatient order is inserted only after its date is set and its
                    // validator is attached.
                    outpOrdersRules.InsertOutpOrders(clsOutpOrder);

                    // Action index entries are written last, so an exception here rolls back every
                    // insert above.
                    TALLEREN.Service.ActIndex.ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);

                    nResult = 0;
                    trans.Commit();

                    StopSW("IHDClinic.IHDWSTest.SaveOutpLabTestApply");
                    return nResult;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 保存关注检验指标项
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <param name="nVisitID"></param>
        /// <param name="listItemName"></param>
        /// <returns></returns>
        public int SaveSelectedReportItem(string strPatientID, int nVisitID, List<string> listItemName)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    // A null list is rejected inside the try, so the error is logged and the
                    // still-empty transaction is rolled back. The caller sees this message only as
                    // the InnerException of the wrapped exception.
                    if (listItemName == null)
                        throw new Exception("listItemName不能为空");

                    //保存数据
                    int nResult;

                    PatInterestLabItemRules rulesPat = new PatInterestLabItemRules(
                        new PatInterestLabItemDAO(session));

                    // All saved items for this patient and visit are deleted first, so the given
                    // list replaces the previous selection instead of adding to it; an empty list
                    // simply clears it.
                    rulesPat.DeletePatInterestLabItem(strPatientID, nVisitID);

                    // Each name is inserted as one row. Duplicates in listItemName are not
                    // filtered here, so a name listed twice is inserted twice.
                    foreach (string item in listItemName)
                    {
                        rulesPat.InsertPatInterestLabItem(strPatientID, nVisitID, item);
                    }

                    nResult = 0;
                    trans.Commit();

                    StopSW("IHDInpat.IHDWSPresc.SaveSelectedReportItem");
                    return nResult;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 查询检验结果
        /// </summary>
        /// <param name="clsLabTestResultQry"></param>
        /// <param name="clsListPatLabTestResult"></param>
        /// <returns></returns>
        public int SearchLabTestResult(IHDLabTestResultQry clsLabTestResultQry, ref IHDPatLabTestResultList clsListPatLabTestResult)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabTestRules labTestRules = new LabTestRules(
                    new LabTestDAO(session));
                // Searches results by clsLabTestResultQry and returns them as an
                // IHDPatLabTestResultList, the same list type GetPatLabTestItemResultList fills;
                // the code is 0 when any row comes back.
                int nRecordCount = labTestRules.SearchLabTestResult(clsLabTestResultQry, ref clsListPatLabTestResult);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.SearchLabTestResult");
                return nResult;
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
        /// Method for UpdateLabTestApply
        /// </summary>
        /// <param name="strTestNo"></param>
        /// <param name="clsListLabTestItem"></param>
        /// <returns></returns>
        public int UpdateLabTestApply(string strTestNo, IHDLabTestItemList clsListLabTestItem)
        {
            // Replaces the items of one application in one transaction: a delete by test number,
            // then an insert of the new list.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;
                    LabTestItemsRules labTestItemsRules = new LabTestItemsRules(
                        new LabTestItemsDAO(session));
                    // Every existing item for strTestNo is removed first, and the test number is
                    // used only for this delete.
                    labTestItemsRules.DeletePatLabTestItems(strTestNo);
                    // New items are inserted exactly as given; this method sets no test number on
                    // them. An empty list leaves the application with no items.
                    foreach (IHDLabTestItem LabTestItem in clsListLabTestItem)
                    {
                        labTestItemsRules.InsertPatLabTestItems(LabTestItem);
                    }

                    nResult = 0;
                    trans.Commit();

                    StopSW("IHDClinic.IHDWSTest.UpdateLabTestApply");
                    return nResult;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 修改检验医嘱模板
        /// </summary>
        /// <param name="lLabTestTemplateID"></param>
        /// <param name="strLabTestTemplateName"></param>
        /// <param name="clsListLabTestTemplateItem"></param>
        /// <returns></returns>
        public int UpdateLabTestTemplate(long lLabTestTemplateID, string strLabTestTemplateName,
            IHDLabTestTemplateItemList clsListLabTestTemplateItem)
        {
            // Renames a template and replaces its items in one transaction.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    // The code starts at 1 and becomes 0 only if the rename touched at least one
                    // row.
                    int nResult = 1;
                    LabTestTemplateMasterRules labTestTemplateMasterRules = new LabTestTemplateMasterRules(
                        new LabTestTemplateMasterDAO(session));
                    // The rename count is captured before the items are rewritten, and it is the
                    // only value that decides the return code.
                    int nRecordCount = labTestTemplateMasterRules.UpdateLabTestTemplateMasterName(lLabTestTemplateID, strLabTestTemplateName);
                    LabTestTemplateItemsRules labTestTemplateItemsRules = new LabTestTemplateItemsRules(
                        new LabTestTemplateItemsDAO(session));
                    // Items are deleted and reinserted regardless of the rename count, so an ID
                    // whose header row was not updated still has its items replaced.
                    labTestTemplateItemsRules.DeleteLabTestTemplateItem(lLabTestTemplateID);
                    foreach (IHDLabTestTemplateItem LabTestTemplateItem in clsListLabTestTemplateItem)
                    {
                        labTestTemplateItemsRules.InsertLabTestTemplateItem(LabTestTemplateItem);
                    }


                    // For example, a rename that matches no header row yields a count of 0, so the
                    // method returns 1 while still committing the item changes made above.
                    if (nRecordCount > 0)
                    {
                        nResult = 0;
                    }

                    // The commit happens whether the code is 0 or 1; only an exception leads to
                    // rollback.
                    trans.Commit();

                    StopSW("IHDClinic.IHDWSTest.UpdateLabTestTemplateMasterName");
                    return nResult;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 更新检验医嘱模板明细
        /// </summary>
        /// <param name="lLabTestTemplateID"></param>
        /// <param name="clsListLabTestTemplateItem"></param>
        /// <returns></returns>
        public int UpdateLabTestTemplateItem(long lLabTestTemplateID,
            IHDLabTestTemplateItemList clsListLabTestTemplateItem)
        {
            // Replaces only the items of a template and leaves its header untouched.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;
                    LabTestTemplateItemsRules labTestTemplateItemsRules = new LabTestTemplateItemsRules(
                        new LabTestTemplateItemsDAO(session));
                    // All items for lLabTestTemplateID are removed, then each given item is
                    // inserted as is; this method sets no template ID on them.
                    labTestTemplateItemsRules.DeleteLabTestTemplateItem(lLabTestTemplateID);
                    foreach (IHDLabTestTemplateItem LabTestTemplateItem in clsListLabTestTemplateItem)
                    {
                        labTestTemplateItemsRules.InsertLabTestTemplateItem(LabTestTemplateItem);
                    }

                    // Always 0 on success, with no count check.
                    nResult = 0;
                    trans.Commit();

                    StopSW("IHDClinic.IHDWSTest.UpdateLabTestTemplateItem");
                    return nResult;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 更改检验医嘱模板名称
        /// </summary>
        /// <param name="lLabTestTemplateID"></param>
        /// <param name="strLabTestTemplateName"></param>
        /// <returns></returns>
        public int UpdateLabTestTemplateMasterName(long lLabTestTemplateID, string strLabTestTemplateName)
        {
            // Even this single update runs in a transaction, so a failure rolls it back.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult = 1;
                    LabTestTemplateMasterRules labTestTemplateMasterRules = new LabTestTemplateMasterRules(
                        new LabTestTemplateMasterDAO(session));
                    // The update's record count decides the code: 0 when at least one row changed,
                    // 1 when none matched.
                    int nRecordCount = labTestTemplateMasterRules.UpdateLabTestTemplateMasterName(lLabTestTemplateID, strLabTestTemplateName);
                    if (nRecordCount > 0)
                    {
                        nResult = 0;
                    }

                    // The commit happens even when no row matched and the method is about to
                    // return 1.
                    trans.Commit();

                    StopSW("IHDClinic.IHDWSTest.UpdateLabTestTemplateMasterName");
                    return nResult;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }


        /// <summary>
        /// 获得病人检验信息
        /// </summary>
        /// <param name="clsPatLabTestMasterQry"></param>
        /// <param name="clsListLabTestApply"></param>
        /// <returns></returns>
        public int GetLabTestMaster(IHDPatLabTestMasterQry clsPatLabTestMasterQry, ref IHDLabTestApplyList clsListLabTestApply)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabTestRules labTestRules = new LabTestRules(
                    new LabTestDAO(session));
                // Calls SearchLabTestMaster on LabTestRules with the master query and fills
                // clsListLabTestApply; the code is 0 when any application is found.
                int nRecordCount = labTestRules.SearchLabTestMaster(clsPatLabTestMasterQry, ref clsListLabTestApply);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.SearchLabTestMaster");
                return nResult;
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
        /// 获得病人检验信息
        /// </summary>
        /// <param name="clsLabTestResultQry"></param>
        /// <param name="clsListLabTestApply"></param>
        /// <returns></returns>
        public int SearchLabTestMasterAndResult(IHDLabTestResultQry clsLabTestResultQry, ref IHDLabTestApplyList clsListLabTestApply)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;

                LabTestRules labTestRules = new LabTestRules(
                    new LabTestDAO(session));
                // Takes the same result query type as SearchLabTestResult but fills an
                // IHDLabTestApplyList, the list type that GetPatLabTestAllList and
                // GetLabTestMaster also return.
                int nRecordCount = labTestRules.SearchLabTestMasterAndResult(clsLabTestResultQry, ref clsListLabTestApply);
                if (nRecordCount > 0)
                {
                    nResult = 0;
                }

                StopSW("IHDClinic.IHDWSTest.SearchLabTestMasterAndResult");
                return nResult;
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
