/*
 * Serves surgery requests for patients: reading operation records, applications, schedules,
 * counts, reports and status lists, and writing or cancelling schedules and applications. Most
 * methods share one shape: open an NHibernate session, call StartSW, hand the session to one or
 * more rules objects, turn the count or list they fill into a 0 or 1 result, call StopSW with a
 * method label, and disconnect the session in finally. Writing methods add a transaction that
 * commits only after every step succeeds and rolls back on any exception. Exceptions are logged
 * with AddErrorLog and rethrown wrapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALLEREN.DataModel;
using TALLEREN.IService;
using DataDeal.IHDOperationTreat;
using DataDeal.CIHDDictAdmin;
using NHibernate;
using DataDeal;

namespace TALLEREN.Service
{
    /// <summary>
    /// The methods here build their rules objects on a fresh session per call and keep no state of
    /// their own between calls; the only instance value read is strPdfPath, in GetPdfPath. For the
    /// readers, 0 means data was found and 1 means nothing was found. Failures never come back as a
    /// code: they always surface as the wrapped exception thrown from the catch blocks.
    /// </summary>
    public class OperationService : IHDWSBase, IOperationService
    {
        #region IOperationService 成员

        /// <summary>
        /// 2参数 获取手术模块 病人手术信息
        /// </summary>
        /// <param name="strPatID">病人ID</param>
        /// <param name="nVisistID">门诊住院ID</param>
        /// <param name="clsListPatOperInfo">输出信息</param>
        /// <returns>
        ///  0 操作成功
        ///  1 操作失败
        /// </returns>
        public int GetPatOperInfo(string strPatID, int nVisistID,
            ref LANNEVELPatOperationInfoList clsListPatOperInfo)
        {
            // A new session is taken for every call. The finally block disconnects it whether the
            // method returns or throws, so nothing in this class touches the session after the
            // call ends.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();

                // Starts as failure. Only a positive count from the rules flips it to 0, so an
                // empty result returns 1 instead of throwing.
                int nResult = 1;
                OperationRules clsRules = new OperationRules(clsISession);
                // The rules object fills clsListPatOperInfo through ref and returns how many
                // records matched. That number, not the list, decides the result: a count of 2
                // gives 0 and a count of 0 gives 1.
                int nCount = clsRules.GetPatOperInfo(strPatID,
                    nVisistID, ref clsListPatOperInfo);

                if (nCount > 0)
                {
                    nResult = 0;
                }

                // StopSW is reached only on the success path. When an exception is thrown, control
                // jumps to the catch and StopSW is skipped for that call.
                StopSW("ClinicService.OperationService.GetPatOperInfo");

                return nResult;
            }
            catch (Exception exp)
            {
                // The original exception is logged before anything else, so the log keeps its full
                // details even if a caller only looks at the wrapper.
                AddErrorLog(exp);
                // The new exception takes the failing method's TargetSite as its message and keeps
                // the original as InnerException. Callers therefore always get a plain Exception,
                // whatever type the rules threw.
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                // Runs after the return value is computed or the exception is built, so the
                // session is disconnected in every case.
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获取手术模块 病人手术信息
        /// </summary>
        /// <param name="strPatID">病人ID</param>
        /// <param name="nVisistID">门诊住院ID</param>
        /// <param name="clsListPatOperationInfoSummary">输出信息</param>
        /// <returns>
        ///  0 操作成功
        ///  1 操作失败
        /// </returns>
        public int GetPatOperInfoSummary(string strPatID, int nVisistID,
            ref LANNEVELPatOperationInfoSummaryList clsListPatOperationInfoSummary)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();

                int nResult = 1;
                // Summary rows come from their own rules class rather than OperationRules. The 0/1
                // mapping is the same as in GetPatOperInfo: a count of 3 gives 0 and a count of 0
                // gives 1.
                LANNEVELPatOperationInfoSummaryListRules clsRules = new LANNEVELPatOperationInfoSummaryListRules(clsISession);
                int nCount = clsRules.GetPatOperInfoSummary(strPatID,
                    nVisistID, ref clsListPatOperationInfoSummary);

                if (nCount > 0)
                {
                    nResult = 0;
                }

                StopSW("ClinicService.OperationService.GetPatOperInfoSummary");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获取需要进行手术申请的病人信息
        /// </summary>
        /// <param name="strDeptCode">科室代码</param>
        /// <param name="strWardCode">病区代码</param>
        /// <param name="clsListPatOperApply">输出信息</param>
        /// <returns>
        /// 0 操作成功
        /// 1 操作失败 
        /// </returns>
        public int GetOperApplyPatList(string strDeptCode, string strWardCode,
            ref LANNEVELPatOperApplyList clsListPatOperApply)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();

                int nResult = 1;
                LANNEVELPatOperApplyListRules clsRules = new LANNEVELPatOperApplyListRules(clsISession);
                // The department and ward codes are passed to the rules without any check here.
                // Whatever filtering they imply is decided there, and the returned count alone
                // sets the result.
                int nCount = clsRules.GetOperApplyPatList(strDeptCode, strWardCode, ref clsListPatOperApply);

                if (nCount > 0)
                {
                    nResult = 0;
                }

                StopSW("ClinicService.OperationService.GetOperApplyPatList");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 删除病人手术信息
        /// </summary>
        /// <param name="clsPatOperationInfo">病人手术信息</param>
        /// <returns>
        /// 0 操作成功
        /// 1 操作失败 
        /// </returns>
        public int DeletePatOperInfo(LANNEVELPatOperationInfo clsPatOperationInfo)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            // The delete becomes durable only at Commit. The using block disposes the transaction
            // after the inner finally has already disconnected the session.
            using (ITransaction tx = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nResult;
                    OperationRules clsRules = new OperationRules(clsISession);

                    // No count is checked. Whenever DeletePatOperInfo returns without throwing,
                    // the method goes on to commit and report 0.
                    clsRules.DeletePatOperInfo(clsPatOperationInfo);

                    nResult = 0;

                    // Commit comes after the delete, so StopSW and the return are reached only
                    // once the change is durable.
                    tx.Commit();

                    StopSW("ClinicService.OperationService.DeletePatOperInfo");

                    return nResult;
                }
                catch (Exception exp)
                {
                    // Rollback runs first in the catch, so the delete is undone before the error
                    // is logged and rethrown.
                    tx.Rollback();
                    AddErrorLog(exp);
                    throw new Exception(exp.TargetSite.ToString(), exp);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }

        /// <summary>
        ///  插入病人手术信息
        /// </summary>
        /// <param name="clsListPatOperInfo">病人手术信息集合</param>
        /// <returns>
        /// 0 操作成功
        /// 1 操作失败 
        /// </returns>
        public int InsertPatOperInfoList(LANNEVELPatOperationInfoList clsListPatOperInfo)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nResult;
                    OperationRules clsRules = new OperationRules(clsISession);
                    
                    // Every record is inserted inside the same transaction. If the third of five
                    // inserts throws, the first two are rolled back as well and nothing is saved.
                    // An empty list inserts nothing and still commits and returns 0.
                    foreach (LANNEVELPatOperationInfo clsPatOperationInfo in clsListPatOperInfo)
                    {
                        clsRules.InsertPatOperInfo(clsPatOperationInfo);                    
                    }

                    nResult = 0;

                    tx.Commit();

                    StopSW("ClinicService.OperationService.InsertPatOperInfoList");

                    return nResult;
                }
                catch (Exception exp)
                {
                    tx.Rollback();
                    AddErrorLog(exp);
                    throw new Exception(exp.TargetSite.ToString(), exp);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 分页获取病人手术预约列表
        /// </summary>
        /// <param name="nPageIndex">当前页</param>
        /// <param name="nPageSize">一页显示的条数</param>
        /// <param name="nRecordCount">总记录数</param>
        /// <param name="nPageCount">总页数</param>
        /// <param name="clsPatOperQry">查询条件结合</param>
        /// <param name="clsListPatOperOrder">返回结果集</param>
        /// <returns>返回函数执行失败或成功标识</returns>
        public int SearchPatOperOrder(int nPageIndex, int nPageSize, int nRecordCount,
            ref int nPageCount, LANNEVELPatOperationQry clsPatOperQry,
            ref LANNEVELPatOperationOrderList clsListPatOperOrder)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;
                LANNEVELPatOperationOrderListRules clsRules = new LANNEVELPatOperationOrderListRules(clsISession);
                // The caller's list is emptied first, so the results never mix with whatever it
                // held before the call.
                clsListPatOperOrder.Clear();
                LANNEVELPatOperationOrderList clsListScheduledPatOperationOrder;

                // Page index 0 selects the unpaged path. It returns every matching performed order
                // followed by every matching scheduled or cancelled one. nPageSize, nRecordCount
                // and nPageCount are not used on this path, and nPageCount comes back unchanged.
                if (nPageIndex == 0)
                {
                    clsListScheduledPatOperationOrder = new LANNEVELPatOperationOrderList();
                    // The status list decides which queries run. Performed reads performed orders
                    // straight into the output list. Scheduled or Cancelled reads into the
                    // separate scheduled list. A status list with none of these runs no query,
                    // leaves both lists empty and makes the method return 1.
                    if (clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Performed))
                    {
                        //获取已经执行的手术申请单
                        clsRules.SearchPatOperOrder(clsPatOperQry, ref clsListPatOperOrder);
                    }
                    if (clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Scheduled) ||
                        clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Cancelled))
                    {
                        clsRules.SearchSchedulePatOperOrder(clsPatOperQry, ref clsListScheduledPatOperationOrder);
                    }
                    // Scheduled orders are appended after the performed ones, so the output keeps
                    // that order. When no schedule query ran, the appended list is empty and
                    // nothing changes.
                    clsListPatOperOrder.AddRange(clsListScheduledPatOperationOrder);
                }
                else
                {
                    clsListScheduledPatOperationOrder = new LANNEVELPatOperationOrderList();
                    // Stays 0 when Performed is not requested, so the schedule search below is
                    // then given 0 for nPerformedCount.
                    int nPerformedCount = 0;

                    if (clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Performed))
                    {
                        //获取已经执行的手术申请单
                        clsRules.SearchPatOperOrder(nPageIndex, nPageSize, nRecordCount, ref nPageCount,
                            clsPatOperQry, ref clsListPatOperOrder);
                        // Counts the performed orders that match the whole query, independent of
                        // the page, and passes that number to the schedule search below.
                        clsRules.SearchPatOperOrderCount(clsPatOperQry, ref nPerformedCount);
                    }
                    if (clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Scheduled) ||
                        clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Cancelled))
                    {
                        // The pages run over the performed orders, then the scheduled ones, so
                        // this page's scheduled orders continue after the nPerformedCount performed
                        // ones. Both queries give nPageCount from the same nRecordCount.
                        clsRules.SearchSchedulePatOperOrder(nPageIndex, nPageSize, nRecordCount, ref nPageCount, nPerformedCount,
                            clsPatOperQry, ref clsListScheduledPatOperationOrder);
                    }
                    clsListPatOperOrder.AddRange(clsListScheduledPatOperationOrder);
                }
                // Success depends only on the merged list being non-empty. A page holding only
                // scheduled orders still returns 0.
                if (clsListPatOperOrder.Count > 0)
                {
                    nResult = 0;
                }

                StopSW("ClinicService.OperationService.SearchPatOperOrder");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获取手术排程列表
        /// </summary>
        /// <param name="clsPatOperQry">查询条件结合</param>
        /// <param name="clsListPatOperOrder">返回结果集</param>
        /// <returns>返回函数执行失败或成功标识</returns>
        public int SearchOperSchedule(LANNEVELPatOperationQry clsPatOperQry,
            ref LANNEVELPatOperationOrderList clsListPatOperOrder)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;
                LANNEVELPatOperationOrderListRules clsRules = new LANNEVELPatOperationOrderListRules(clsISession);
                // The output list is cleared before the rules fill it. A call that finds nothing
                // therefore hands back an empty list and returns 1.
                clsListPatOperOrder.Clear();
                clsRules.SearchOperSchedule(clsPatOperQry, ref clsListPatOperOrder);
                if (clsListPatOperOrder.Count > 0)
                {
                    nResult = 0;
                }

                StopSW("ClinicService.OperationService.SearchOperScheduler");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获取病人手术预约个数
        /// </summary>
        /// <param name="clsPatOperQry"></param>
        /// <param name="nCount"></param>
        /// <returns></returns>
        public int GetPatOperOrderCount(LANNEVELPatOperationQry clsPatOperQry, ref int nCount)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;
                OperationScheduleRules clsRules = new OperationScheduleRules(clsISession);

                // A missing or empty status list counts as any status, so the schedule count runs.
                // A list holding only Performed skips it. Performed operations are never counted
                // by this method.
                if ((clsPatOperQry.eListOperResultStatus == null) || 
                    (clsPatOperQry.eListOperResultStatus.Count <= 0) || 
                    (clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Scheduled)) ||
                    (clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Cancelled)))
                {
                    clsRules.GetPatScheduleOperOrderCount(clsPatOperQry, ref nCount);
                }
                // When the count is skipped, nCount keeps whatever the caller passed in, and that
                // value alone decides the result. For example, a caller passing 5 with only
                // Performed requested gets 0 back, and nCount is still 5.
                if (nCount > 0)
                {
                    nResult = 0;
                }

                StopSW("ClinicService.OperationService.GetPatOperOrderCount");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 插入手术预约申请信息，建立实体关系
        /// </summary>
        /// <param name="clsOperationApply"></param>
        /// <returns></returns>
        public int InsertOperationApply(ref LANNEVELOperationApply clsOperationApply,
            LANNEVELActIndexTempList clsListActIndexTemp, ref LANNEVELActIndexInfoList clsListActIndex222)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;
                    OperationScheduleRules clsRulesOperationSchedule = new OperationScheduleRules(clsISession);
                    ScheduledOperationNameRules clsRulesScheduledOperationName = new ScheduledOperationNameRules(clsISession);
                    int nScheduleID = 0;

                    // nVisitID is required because it keys the schedule id lookup. A null throws
                    // IHDWSException before anything is written, and the catch rolls back the
                    // still-empty transaction.
                    if (!clsOperationApply.nVisitID.HasValue) { throw new IHDWSException("clsOperationApply.nVisitID不允许为NULL"); }
                    // The rules write the schedule id to use into nScheduleID. That one value is
                    // then shared by the schedule, every scheduled operation name and every action
                    // index below.
                    clsRulesOperationSchedule.GetMaxOperationScheduleId(clsOperationApply.strPatientID,
                        clsOperationApply.nVisitID.Value, ref nScheduleID);
                    clsOperationApply.nScheduleID = nScheduleID;
                    // A new schedule always starts with bAckIndicator false, whatever the caller
                    // set. The caller's object still carries this value and the new nScheduleID
                    // after the method returns.
                    clsOperationApply.bAckIndicator = false;
                    clsRulesOperationSchedule.InsertOperationSchedule(clsOperationApply);
                    // The schedule row is inserted before its names, and each name gets the new
                    // nScheduleID first, so every name row points at the schedule just inserted.
                    foreach (LANNEVELScheduleOperationName clsScheduleOpName in clsOperationApply.clsListScheduleOperationName)
                    {
                        clsScheduleOpName.nScheduleID = nScheduleID;
                        clsRulesScheduledOperationName.InsertScheduledOperationName(clsScheduleOpName);
                    }

                    // Each temp index records the schedule id as text in strIndex1. With
                    // nScheduleID 7, every entry gets "7".
                    for (int i = 0; i < clsListActIndexTemp.Count; i++)
                    {
                        clsListActIndexTemp[i].strIndex1 = nScheduleID.ToString();
                    }

                    // Written after the database inserts and before Commit, so an exception from
                    // this call rolls back the schedule and its names.
                    TALLEREN.Service.ActIndex.ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);

                    nResult = 0;

                    tx.Commit();

                    StopSW("ClinicService.OperationService.InsertOperationApply");

                    return nResult;
                }
                catch (Exception exp)
                {
                    tx.Rollback();
                    AddErrorLog(exp);
                    throw new Exception(exp.TargetSite.ToString(), exp);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 保存手术预约申请信息及保存医嘱提醒信息
        /// </summary>
        /// <param name="clsOperationApply"></param>
        /// <param name="clsListActIndexTemp">手术预约索引集合</param>
        /// <param name="clsListActIndex">手术索引指集合</param>
        /// <param name="clsListInsertDocOrder">医嘱集合</param>
        /// <param name="clsListOrderActIndexTemp">医嘱索引集合</param>
        /// <param name="clsListOrderActIndex">医嘱索引集合</param>
        /// <returns>返回函数执行失败或成功标识</returns>
        public int SaveOperationApplyAndOrderList(ref LANNEVELOperationApply clsOperationApply,
            LANNEVELActIndexTempList clsListActIndexTemp, ref LANNEVELActIndexInfoList clsListActIndex,
          LANNEVELDocOrderList clsListInsertDocOrder, LANNEVELActIndexTempList clsListOrderActIndexTemp,
            ref LANNEVELActIndexInfoList clsListOrderActIndex)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;
                    OperationScheduleRules clsRulesOperationSchedule = new OperationScheduleRules(clsISession);
                    ScheduledOperationNameRules clsRulesScheduledOperationName = new ScheduledOperationNameRules(clsISession);
                    int nScheduleID = 0;

                    // The schedule part repeats InsertOperationApply step for step: check
                    // nVisitID, take the schedule id, insert the schedule with bAckIndicator
                    // false, then insert its names with the same id.
                    if (!clsOperationApply.nVisitID.HasValue) { throw new IHDWSException("clsOperationApply.nVisitID不允许为NULL"); }
                    clsRulesOperationSchedule.GetMaxOperationScheduleId(clsOperationApply.strPatientID,
                        clsOperationApply.nVisitID.Value, ref nScheduleID);
                    clsOperationApply.nScheduleID = nScheduleID;
                    clsOperationApply.bAckIndicator = false;
                    clsRulesOperationSchedule.InsertOperationSchedule(clsOperationApply);
                    foreach (LANNEVELScheduleOperationName clsScheduleOpName in clsOperationApply.clsListScheduleOperationName)
                    {
                        clsScheduleOpName.nScheduleID = nScheduleID;
                        clsRulesScheduledOperationName.InsertScheduledOperationName(clsScheduleOpName);
                    }

                    for (int i = 0; i < clsListActIndexTemp.Count; i++)
                    {
                        clsListActIndexTemp[i].strIndex1 = nScheduleID.ToString();
                    }

                    // The doctor-order and remind rules are built on the same session. Their
                    // writes therefore belong to this transaction and commit or roll back together
                    // with the schedule.
                    DataDeal.IHDOrdersTreat.DoctorOrderRules clsRulesDoctorOrder = new DataDeal.IHDOrdersTreat.DoctorOrderRules(
                        new DataDeal.IHDOrdersTreat.DoctorOrderDAO(clsISession));
                    // Each rules object gets its validator before any insert or delete is made
                    // through it.
                    clsRulesDoctorOrder.SetValidate(new DataDeal.IHDOrdersTreat.DoctorOrderValidate());

                    DataDeal.IHDRemindInfo.RemindRules clsRulesRemind = new DataDeal.IHDRemindInfo.RemindRules(new DataDeal.IHDRemindInfo.RemindDAO(clsISession));
                    clsRulesRemind.SetValidate(new DataDeal.IHDRemindInfo.RemindValidate());
                    // Orders are inserted only when the list has entries; an empty list skips the
                    // call entirely.
                    if (clsListInsertDocOrder.Count > 0)
                    {
                        clsRulesDoctorOrder.InsertDoctorOrder1(clsListInsertDocOrder);
                    }

                    // 删除医嘱提醒
                    LANNEVELRemindList clsRemindList = new LANNEVELRemindList();
                    LANNEVELRemind clsRemind;
                    foreach (LANNEVELActIndexTemp clsAi in clsListOrderActIndexTemp)
                    {
                        // An entry missing its strObjectId, its visit id or its strQryIndex1 is
                        // skipped, so only entries holding all three become remind keys. For
                        // example, of three entries where one has an empty strQryIndex1, two
                        // reminds are built.
                        if ((string.IsNullOrEmpty(clsAi.strObjectId)) || (!clsAi.nVisitID.HasValue) || (string.IsNullOrEmpty(clsAi.strQryIndex1)))
                        {
                            continue;
                        }

                        clsRemind = new LANNEVELRemind();
                        // strObjectId supplies the patient id and strQryIndex1 supplies the remind
                        // index of the remind to delete, together with the entry's visit id.
                        clsRemind.strPatientID = clsAi.strObjectId;
                        clsRemind.nVisitID = clsAi.nVisitID;
                        clsRemind.strRemindIndex = clsAi.strQryIndex1;
                        clsRemindList.Add(clsRemind);
                    }

                    // DeleteRemindList is called once for the whole batch, and not at all when
                    // every entry was skipped.
                    if (clsRemindList.Count > 0)
                    {
                        clsRulesRemind.DeleteRemindList(clsRemindList);
                    }

                    // Both index lists are written only after the schedule, orders and remind
                    // deletions succeed, and before Commit, so a failure in either write rolls
                    // everything back. Only the first list had strIndex1 set to the schedule id.
                    // The order index list is written exactly as the caller built it.
                    TALLEREN.Service.ActIndex.ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                    TALLEREN.Service.ActIndex.ActServiceAccess.Instance.WriteActIndex(clsListOrderActIndexTemp);

                    nResult = 0;

                    tx.Commit();

                    StopSW("ClinicService.OperationService.InsertOperationApply");

                    return nResult;
                }
                catch (Exception exp)
                {
                    tx.Rollback();
                    AddErrorLog(exp);
                    throw new Exception(exp.TargetSite.ToString(), exp);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 分页获取病人手术预约列表
        /// </summary>
        /// <param name="nPageIndex">当前页</param>
        /// <param name="nPageSize">一页显示的条数</param>
        /// <param name="nRecordCount">总记录数</param>
        /// <param name="nPageCount">总页数</param>
        /// <param name="clsPatOperQry">查询条件结合</param>
        /// <param name="clsListOperation">返回结果集</param>
        /// <returns>返回函数执行失败或成功标识</returns>
        public int GetPatOperOrderList(int nPageIndex, int nPageSize,int nRecordCount,
            ref int nPageCount, LANNEVELPatOperationQry clsPatOperQry,
            ref LANNEVELOperationList clsListOperation)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;
                LANNEVELOperationListRules clsRules = new LANNEVELOperationListRules(clsISession);
                // Cleared first so the result holds only this call's records.
                clsListOperation.Clear();
                LANNEVELOperationList clsListScheduledOperation;

                if (nPageIndex == 0)
                {
                    clsListScheduledOperation = new LANNEVELOperationList();

                    // Here a null or empty status list means every status, so both the performed
                    // and the scheduled queries run. SearchPatOperOrder, by contrast, runs no
                    // query for an empty list.
                    if ((clsPatOperQry.eListOperResultStatus == null) || 
                        (clsPatOperQry.eListOperResultStatus.Count <= 0) || 
                        (clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Performed)))
                    {
                        //获取已经执行的手术申请单
                        clsRules.GetPatOperOrderList(clsPatOperQry, ref clsListOperation);
                    }
                    if ((clsPatOperQry.eListOperResultStatus == null) || 
                        (clsPatOperQry.eListOperResultStatus.Count <= 0) || 
                        (clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Scheduled)) ||
                        (clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Cancelled)))
                    {
                        clsRules.GetPatScheduleOperOrderList(clsPatOperQry, ref clsListScheduledOperation);
                    }

                    clsListOperation.AddRange(clsListScheduledOperation);
                }
                else
                {
                    clsListScheduledOperation = new LANNEVELOperationList();
                    // Remains 0 unless performed operations are requested. When they are, it holds
                    // their count for the whole query.
                    int nPerformedCount = 0;

                    if ((clsPatOperQry.eListOperResultStatus == null) ||
                        (clsPatOperQry.eListOperResultStatus.Count <= 0) ||
                        (clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Performed)))
                    {
                        //获取已经执行的手术申请单
                        clsRules.GetPatOperOrderList(nPageIndex, nPageSize, nRecordCount, ref nPageCount,
                            clsPatOperQry, ref clsListOperation);
                        // The performed total comes from the order-list rules' count, not from
                        // LANNEVELOperationListRules, and is taken over the whole query rather
                        // than over this page.
                        new LANNEVELPatOperationOrderListRules(clsISession).SearchPatOperOrderCount(clsPatOperQry, ref nPerformedCount);
                    }
                    if ((clsPatOperQry.eListOperResultStatus == null) ||
                        (clsPatOperQry.eListOperResultStatus.Count <= 0) ||
                        (clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Scheduled)) ||
                        (clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Cancelled)))
                    {
                        // The scheduled operations of this page continue after the nPerformedCount
                        // performed ones. Both queries give nPageCount from the same nRecordCount.
                        clsRules.GetPatScheduleOperOrderList(nPageIndex, nPageSize, nRecordCount, ref nPageCount, nPerformedCount,
                            clsPatOperQry, ref clsListScheduledOperation);
                    }

                    // Scheduled operations always follow the performed ones in the output.
                    clsListOperation.AddRange(clsListScheduledOperation);
                }

                // Only a non-empty merged list gives 0. A page with no rows from either query
                // returns 1.
                if (clsListOperation.Count > 0)
                {
                    nResult = 0;
                }

                StopSW("ClinicService.OperationService.GetPatOperOrderList");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary> 
        /// 删除手术申请单 
        /// </summary> 
        /// <param name="strPID">PatientId</param>
        /// <param name="nVisitID">VisitId</param>
        /// <param name="nOperID">OperationNo</param>
        /// <returns>返回删除是否成功</returns>
        public int CancelPatOperOrder(string strPID, int nVisitID, int nOperID, 
            ref bool bSucceed, LANNEVELActIndexTempList clsListActIndexTemp, ref LANNEVELActIndexInfoList clsListActIndex)
        {

            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;
                    LANNEVELOperationApplyRules clsRulesOperationApply = new LANNEVELOperationApplyRules(clsISession);
                    OperationScheduleRules clsRulesOperationSchedule = new OperationScheduleRules(clsISession);
                    ScheduledOperationNameRules clsRulesScheduledOperationName = new ScheduledOperationNameRules(clsISession);
                    LANNEVELOperationApply clsInfoOperationApply = new LANNEVELOperationApply();

                    // The schedule is read first only to confirm it exists; clsInfoOperationApply
                    // is not used after this check.
                    int nReturnValue = clsRulesOperationApply.GetOperationSchedule(strPID, nVisitID, nOperID, 
                        ref clsInfoOperationApply);
                    // A count of 0 or less means there is no schedule with this operation number.
                    // The IHDWSException is caught below, rolled back and rethrown wrapped, so
                    // this method never returns 1.
                    if (nReturnValue <= 0) { throw new IHDWSException(string.Format("手术序号为:{0}的手术预约信息不存在.", nOperID)); }
                    // The schedule and its names are deleted by the same patient, visit and
                    // operation number key inside one transaction, so either both are removed or
                    // neither is.
                    clsRulesOperationSchedule.DeleteOperationSchedule(strPID, nVisitID, nOperID);
                    clsRulesScheduledOperationName.DeleteOperationScheduleName(strPID, nVisitID,nOperID);
                    // Set to true once both deletes have run, before the index write and the
                    // commit.
                    bSucceed = true;

                    // The caller's index list is written as given; no field of it is changed here.
                    TALLEREN.Service.ActIndex.ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);

                    nResult = 0;

                    tx.Commit();

                    StopSW("ClinicService.OperationService.CancelPatOperOrder");

                    return nResult;
                }
                catch (Exception exp)
                {
                    tx.Rollback();
                    AddErrorLog(exp);
                    throw new Exception(exp.TargetSite.ToString(), exp);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 获取病人手术申请个数
        /// </summary>
        /// <param name="clsPatOperQry"></param>
        /// <param name="nCount"></param>
        /// <returns></returns>
        public int SearchPatOperOrderCount(LANNEVELPatOperationQry clsPatOperQry, ref int nCount)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;
                LANNEVELPatOperationOrderListRules clsRulesOperationApply = new LANNEVELPatOperationOrderListRules(clsISession);
                LANNEVELOperationListRules clsRulesOperationSchedule = new LANNEVELOperationListRules(clsISession);
                int nCountOperationApply = 0;
                int nCountOperationSchedule = 0;

                // A null or empty status list counts both kinds, as in GetPatOperOrderList.
                if ((clsPatOperQry.eListOperResultStatus == null) || 
                    (clsPatOperQry.eListOperResultStatus.Count <= 0) ||
                    (clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Performed)))
                {
                    clsRulesOperationApply.SearchPatOperOrderCount(clsPatOperQry, ref nCountOperationApply);
                }
                if ((clsPatOperQry.eListOperResultStatus == null) || 
                    (clsPatOperQry.eListOperResultStatus.Count <= 0) ||
                    (clsPatOperQry.eListOperResultStatus.Contains(
                    LANNEVELEnumOperationResultStatus.Scheduled)) ||
                    (clsPatOperQry.eListOperResultStatus.Contains(LANNEVELEnumOperationResultStatus.Cancelled)))
                {
                    clsRulesOperationSchedule.SearchPatScheduleOperOrderCount(clsPatOperQry, ref nCountOperationSchedule); 
                }

                // The total is a plain sum. For example, 4 performed and 3 scheduled give nCount
                // 7. With only Performed requested, the schedule count stays 0 and nCount is 4.
                nCount = nCountOperationApply + nCountOperationSchedule;
                // Unlike the other readers, this returns 0 even when nCount is 0, so callers must
                // inspect nCount to learn whether anything matched.
                nResult = 0;

                StopSW("ClinicService.OperationService.SearchPatOperOrderCount");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获取手术申请浏览扩展信息
        /// </summary>
        /// <param name="strPID">病人ID</param>
        /// <param name="nVisitID">VisitId</param>
        /// <param name="nOperID">OperationNo</param>
        /// <param name="bSearchSchedule"> 查询条件</param>
        /// <param name="clsOperationExpInfo">手术浏览信息</param>
        /// <returns>0 操作成功 1 操作失败</returns>
        public int GetOperationExpInfo(string strPID, int nVisitID, int nOperID,bool bSearchSchedule,
            ref LANNEVELOperationExpInfo clsOperationExpInfo)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;
                LANNEVELOperationExpInfoRules clsRules = new LANNEVELOperationExpInfoRules(clsISession);

                int nCount = 1;
                // When bSearchSchedule is true, the schedule record is read. Otherwise the
                // performed-operation record is read. Both branches assign nCount.
                if (bSearchSchedule)
                {
                    nCount = clsRules.GetOperationScheduleInfo(strPID,
                    nVisitID, nOperID, ref clsOperationExpInfo);
                }
                else 
                {
                    nCount = clsRules.GetOperationExpInfo(strPID, nVisitID,
                        nOperID, ref clsOperationExpInfo);
                }
                    
                // Whichever branch ran, only a positive count from it yields 0.
                if (nCount > 0)
                {
                    nResult = 0;
                }

                StopSW("ClinicService.OperationService.GetOperationExpInfo");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        ///获取病人手术操作信息
        /// </summary>
        /// <param name="strPatientId">病人ID</param>
        /// <param name="nVisitId">VisitId</param>
        /// <param name="clsOperationInfo">手术操作信息</param>
        /// <returns>
        ///  0 操作成功
        ///  1 操作失败
        /// </returns>
        public int GetOperationInfo(string strPatientId, int nVisitId,
            ref LANNEVELOperationNamePerformed clsOperationInfo)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();

                int nResult = 1;
                OperationNameRules clsRules = new OperationNameRules(clsISession);
                // The rules fill clsOperationInfo through ref and return how many records matched;
                // a count above zero gives 0.
                int nCount = clsRules.GetOperationInfo(strPatientId, nVisitId, ref clsOperationInfo);

                if (nCount > 0)
                {
                    nResult = 0;
                }

                StopSW("ClinicService.OperationService.GetOperationInfo");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获取病人手术预约个数
        /// </summary>
        /// <param name="strPatientId">病人ID</param>
        /// <param name="nVisitId">VisitId</param>
        /// <param name="nCount">手术预约个数</param>
        /// <returns>
        ///  0 操作成功
        ///  1 操作失败
        /// </returns>
        public int GetOperationScheduleCount(string strPatientId, int nVisitId, ref int nCount)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();

                int nResult = 1;
                OperationScheduleRules clsRules = new OperationScheduleRules(clsISession);
                // The result code follows the rules' return value, not nCount. nCount is filled
                // through ref, while only a positive return value turns the result to 0.
                int nReult = clsRules.GetOperationScheduleCount(strPatientId, nVisitId, ref nCount);

                if (nReult > 0)
                {
                    nResult = 0;
                }

                StopSW("ClinicService.OperationService.GetOperationScheduleCount");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获取手术资料
        /// </summary>
        /// <param name="strOperationNo">手术申请单号</param>
        /// <param name="clsListOperationReport">返回手术资料信息</param>
        /// <returns>
        ///  0 操作成功
        ///  1 操作失败
        /// </returns>
        public int GetOperationReport(string strOperationNo,
            ref LANNEVELOperationReportList clsListOperationReport)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();


                int nResult = 1;
                OperationReportRules clsRules = new OperationReportRules(clsISession);

                // The empty check comes after the rules object is built but before any query. A
                // null or empty number throws CIHDDBInvalidParamExp, which the catch logs and
                // rethrows wrapped.
                if ((null == strOperationNo) || (strOperationNo == string.Empty))
                {
                    throw new CIHDDBInvalidParamExp("strOperationNo");
                }

                // The query object carries only the operation number; its other criteria keep the
                // new object's defaults.
                LANNEVELOperationReportQry clsOperationReportQry = new LANNEVELOperationReportQry();
                clsOperationReportQry.strOperationNo = strOperationNo;
                int nCount = clsRules.SearchOperationReport(clsOperationReportQry, 
                    ref clsListOperationReport);

                // Media names are resolved only when reports were found. With none, the list is
                // left as the rules returned it and the result is 1.
                if (nCount > 0)
                {
                    // One media list is passed by ref to every GetMediaInfo call in the loop, for
                    // both media of every report.
                    LANNEVELMediaInfoList clsListMediaInfo = new LANNEVELMediaInfoList();
                    foreach (LANNEVELOperationReport clsOperationReport in clsListOperationReport)
                    {
                        // Both lookups run before either field is overwritten, because they need
                        // the stored media names. Overwriting strFirstMediaName first would make
                        // its lookup use the media type instead.
                        LANNEVELMediaInfo clsFirstMediaInfo = GetMediaInfo(clsISession,
                            clsOperationReport.strFirstMediaName, ref clsListMediaInfo);
                        LANNEVELMediaInfo clsSecondMediaInfo = GetMediaInfo(clsISession,
                            clsOperationReport.strSecondMediaName, ref clsListMediaInfo);
                        // Each media name field is replaced by its media type, and each stored
                        // path is passed with its media info to GetAbsolutePath, whose result
                        // replaces the path.
                        clsOperationReport.strFirstMediaName = clsFirstMediaInfo.strMediaType;
                        clsOperationReport.strFirstPath =
                            GetAbsolutePath(clsOperationReport.strFirstPath, clsFirstMediaInfo);
                        clsOperationReport.strSecondMediaName = clsSecondMediaInfo.strMediaType;
                        clsOperationReport.strSecondPath =
                            GetAbsolutePath(clsOperationReport.strSecondPath, clsSecondMediaInfo);
                    }

                    nResult = 0;
                }

                StopSW("ClinicService.OperationService.GetOperationReport");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获取病人手术预约／手术状态集合
        /// </summary>
        /// <param name="clsListOperationOperId"></param>
        /// <param name="clsListOperationResultStatusInfo"></param>
        /// <returns></returns>
        public int GetOperationResultStatusList(
            LANNEVELOperationOperIdInfoList clsListOperationOperId,
            ref LANNEVELOperationResultStatusInfoList clsListOperationResultStatusInfo)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();


                int nResult = 1;
                OperationMasterRules clsRulesOperationMaster = new OperationMasterRules(clsISession);
                OperationScheduleRules clsRulesOperationSchedule = new OperationScheduleRules(clsISession);

                // Statuses from operation master records go into the caller's list first. Schedule
                // statuses are gathered separately and then appended, so master entries always
                // come before schedule entries.
                clsRulesOperationMaster.GetOperationResultStatusList(clsListOperationOperId,
                    ref clsListOperationResultStatusInfo);

                LANNEVELOperationResultStatusInfoList clsListOperationScheResStatusInfo =
                    new LANNEVELOperationResultStatusInfoList();
                clsRulesOperationSchedule.GetOperationScheduleResultStatusList(clsListOperationOperId,
                    ref clsListOperationScheResStatusInfo);

                clsListOperationResultStatusInfo.AddRange(clsListOperationScheResStatusInfo);

                // Either source alone is enough for a 0 result.
                if (clsListOperationResultStatusInfo.Count > 0)
                {
                    nResult = 0;
                }

                StopSW("ClinicService.OperationService.GetOperationResultStatusList");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 根据病人id和就诊id获取手术名称和手术规模信息          
        /// </summary>
        /// <param name="strPatientId">病人ID</param>
        /// <param name="nVisitId">VisitId</param>
        /// <param name="strOperation">手术名称信息</param>
        /// <param name="strOperationScale">手术规模信息</param>
        /// <returns></returns>
        public int GetOperationAndScale(string strPatientId, int nVisitId, ref string strOperation, ref string strOperationScale)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;
                OperationNameRules clsRules = new OperationNameRules(clsISession);

                // Both strings are filled through ref by the rules; a positive count gives 0.
                int nCount = clsRules.GetOperationAndScale(strPatientId, nVisitId, ref strOperation, ref strOperationScale);

                if (nCount > 0)
                {
                    nResult = 0;
                }

                StopSW("ClinicService.OperationService.GetOperationAndScale");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        public int FetchNewOperationNo(ref long lSerialNo)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult;
                OperationRules clsRulesOperation = new OperationRules(clsISession);
                string strSerialNo = string.Empty;

                // The rules return the new number as text through ref, and it is then converted to
                // a long.
                clsRulesOperation.FetchNewOperationNo(ref strSerialNo);
                // Convert.ToInt64 turns "1234" into 1234. Text that is not a whole number throws
                // FormatException, and a value beyond the long range throws OverflowException;
                // either lands in the catch and is rethrown wrapped.
                lSerialNo = Convert.ToInt64(strSerialNo);

                // No count is checked, so reaching this line always returns 0.
                nResult = 0;

                StopSW("ClinicService.OperationService.FetchNewExamNo");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        ///根据给定的日期范围内获取病人手术开始如期
        /// </summary>
        /// <param name="strPatientId">病人ID</param>
        /// <param name="nVisitId">VisitId</param>
        /// <param name="dtStartDate">由开始日期</param>
        /// <param name="dtEndDate">结束日期</param> 
        /// <param name="dtStartDateTime">手术开始时间</param>
        /// <returns>
        ///  0 操作成功
        ///  1 操作失败
        /// </returns>
        public int GetOperationMasterDate(string strPatientId, int nVisitId, DateTime dtStartDate,
            DateTime dtEndDate, ref DateTime dtStartDateTime)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;
                OperationMasterRules clsRules = new OperationMasterRules(clsISession);
                // The patient key and the date range go straight to the master rules, which fill
                // dtStartDateTime through ref. A positive count gives 0; otherwise the result is
                // 1.
                int nCount = clsRules.GetOperationMasterDate(strPatientId, nVisitId, dtStartDate,
                    dtEndDate, ref dtStartDateTime);

                if (nCount > 0)
                {
                    nResult = 0;
                }

                StopSW("ClinicService.OperationService.GetOperationMasterDate");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获取在院病人及手术申请信息
        /// </summary>
        /// <param name="bolIsNormal"></param>
        /// <param name="clsListPatAndOperationInfo"></param>
        /// <returns></returns>
        public int GetInHospitalPatOperation(bool bolIsNormal, ref LANNEVELPatAndOperationInfoList clsListPatAndOperationInfo)
        {

            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult = 1;
                DataDeal.IHDPatInfo.PatMasterIndexRules clsRulesPatMasterIndex = 
                    new DataDeal.IHDPatInfo.PatMasterIndexRules(
                    new DataDeal.IHDPatInfo.PatMasterIndexDAO(clsISession));
                IHDFZOperationApplyListRules clsRulesFZOperationApply = new IHDFZOperationApplyListRules(clsISession);

                // A query object with default fields is used, so which in-patients are listed
                // depends on what those defaults select in the rules.
                LANNEVELInPatQry clsInPatQry = new LANNEVELInPatQry();

                LANNEVELInPatBasicInfoList clsListInPatInfo = new LANNEVELInPatBasicInfoList();
                clsRulesPatMasterIndex.GetInPatBasicInfoList(clsInPatQry, ref clsListInPatInfo);
                
                IHDFZOperationApplyList clsListFZOperationApply = new IHDFZOperationApplyList();
                // bolIsNormal is passed to the apply query and also chooses which list drives the
                // pairing below.
                clsRulesFZOperationApply.GetOperationApply(bolIsNormal,ref clsListFZOperationApply);

                // With bolIsNormal false, each in-patient gives one entry, carrying the first
                // apply with the same patient id and visit id, or no apply if none matches. For
                // example, 3 in-patients and 2 applies for one of them give 3 entries, only one of
                // which has an apply.
                if (!bolIsNormal)
                {
                    foreach (LANNEVELInPatBasicInfo clsInPatInfo in clsListInPatInfo)
                    {
                        LANNEVELPatAndOperationInfo infoPatAndOperationInfo = new LANNEVELPatAndOperationInfo();
                        infoPatAndOperationInfo.clsInPatBasicInfo = clsInPatInfo;
                        foreach (IHDFZOperationApply clsFZOperationApply in clsListFZOperationApply)
                        {
                            // A match needs both the patient id and the visit id to be equal. The
                            // inner loop stops at the first match, so later applies for the same
                            // visit are not paired.
                            if (clsInPatInfo.strPatientID == clsFZOperationApply.strPatientID && clsInPatInfo.nVisitID==clsFZOperationApply.nVisitID)
                            {
                                infoPatAndOperationInfo.clsFZOperationApply = clsFZOperationApply;
                                break;
                            }
                        }
                        // Entries are appended to the caller's list, which is not cleared by this
                        // method.
                        clsListPatAndOperationInfo.Add(infoPatAndOperationInfo);
                    }
                }
                else
                {
                    // With bolIsNormal true, each apply gives one entry instead, carrying the
                    // first in-patient record with the same key. Applies whose patient is not in
                    // the in-patient list keep no patient info. In the same example, 2 entries
                    // result.
                    foreach (IHDFZOperationApply clsFZOperationApply in clsListFZOperationApply)
                    {
                        LANNEVELPatAndOperationInfo infoPatAndOperationInfo = new LANNEVELPatAndOperationInfo();
                        infoPatAndOperationInfo.clsFZOperationApply = clsFZOperationApply;
                        foreach (LANNEVELInPatBasicInfo clsInPatInfo in clsListInPatInfo)
                        {
                            if (clsInPatInfo.strPatientID == clsFZOperationApply.strPatientID && clsInPatInfo.nVisitID == clsFZOperationApply.nVisitID)
                            {
                                infoPatAndOperationInfo.clsInPatBasicInfo = clsInPatInfo;
                                break;
                            }
                        }
                        clsListPatAndOperationInfo.Add(infoPatAndOperationInfo);
                    }
                }

                // Always 0 on normal completion, even when both lists were empty.
                nResult = 0;

                StopSW("ClinicService.OperationService.GetInHospitalPatOperation");

                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        public int SaveInhosPitalOperationList(IHDFZOperationApplyList clsListDeleteFZOperationApply,IHDFZOperationApplyList clsListFZOperationApply)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nResult=1;
                    OperationApplyRules clsRules = new OperationApplyRules(clsISession);
                    OperationMasterRules clsRulesOpMaster = new OperationMasterRules(clsISession);
                    // Every apply in the delete list is removed first, inside the same transaction
                    // as the saves that follow.
                    foreach (IHDFZOperationApply clsFZOperationApply in clsListDeleteFZOperationApply)
                    {
                        clsRules.DeleteOperationApply(clsFZOperationApply);
                    }
                    foreach (IHDFZOperationApply clsFZOperationApply in clsListFZOperationApply)
                    {
                        // Saving is delete-then-insert: each apply is first deleted and then
                        // inserted with its current fields.
                        clsRules.DeleteOperationApply(clsFZOperationApply);

                        //若为空则生成手术
                        if (!clsFZOperationApply.nScheduleID.HasValue)
                        {
                            // Both numbers come from the rules through ref. nVisitID.Value
                            // requires nVisitID to be set; otherwise InvalidOperationException is
                            // thrown and the whole batch rolls back.
                            int nScheduleId = 0;
                            int nOperationNo = 0;
                            clsRules.GetMaxOperationApplyScheduleId(clsFZOperationApply.strPatientID, 
                                clsFZOperationApply.nVisitID.Value, ref nScheduleId);
                            clsRulesOpMaster.GetMaxOperId(clsFZOperationApply.strPatientID,
                                 clsFZOperationApply.nVisitID.Value, ref nOperationNo);
                            // The ids are written onto the caller's apply object, so it still
                            // carries them after a successful call.
                            clsFZOperationApply.nScheduleID = nScheduleId;
                            clsFZOperationApply.nOperationNo = nOperationNo;
                        }
                        // Applies that already had a schedule id keep it, and their operation
                        // number is left unchanged.
                        clsRules.InsertOperationApply(clsFZOperationApply);
                    }
                    nResult = 0;
                    tx.Commit();
                    StopSW("ClinicService.OperationService.SaveInhosPitalOperationList");
                    return nResult;
                }
                catch (Exception exp)
                {
                    tx.Rollback();
                    AddErrorLog(exp);
                    throw new Exception(exp.TargetSite.ToString(), exp);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }

        public int AddOperationScheduleList(IHDFZOperationApplyList clsListFZOperationApply)
        {

            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = clsISession.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult = 1;
                    OperationApplyRules clsRulesOpApply = new OperationApplyRules(clsISession);
                    OperationScheduleRules clsRulesOperationSchedule = 
                        new OperationScheduleRules(clsISession);
                    ScheduledOperationNameRules clsRulesScheduledOperationName =
                        new ScheduledOperationNameRules(clsISession);
                    // Each apply becomes a schedule plus one scheduled operation name, all in one
                    // transaction, so one failure rolls back the whole list.
                    foreach (IHDFZOperationApply clsFZOperationApply in clsListFZOperationApply)
                    {
                        // The apply record is deleted before the visit check below. If nVisitID
                        // turns out to be null, the rollback also restores this deletion along
                        // with everything else.
                        clsRulesOpApply.DeleteOperationApply(clsFZOperationApply);

                        LANNEVELOperationApply infoOperationApply = new LANNEVELOperationApply();
                        LANNEVELScheduleOperationName infoOperationScheduleName = new LANNEVELScheduleOperationName();
                        int nScheduleID = 0;
                        if (!clsFZOperationApply.nVisitID.HasValue) { throw new IHDWSException("info.nVisitID不允许为NULL"); }
                        // As in InsertOperationApply, the rules supply the schedule id that the
                        // new schedule and its name share.
                        clsRulesOperationSchedule.GetMaxOperationScheduleId(clsFZOperationApply.strPatientID,
                            clsFZOperationApply.nVisitID.Value, ref nScheduleID);
                        infoOperationApply.nScheduleID = nScheduleID;
                        infoOperationApply.dtReqDateTime = clsFZOperationApply.dtReqDateTime;
                        infoOperationApply.dtScheduleDateTime = clsFZOperationApply.dtScheduleDateTime;
                        infoOperationApply.strPatientID = clsFZOperationApply.strPatientID;
                        infoOperationApply.nVisitID = clsFZOperationApply.nVisitID;
                        infoOperationApply.strDeptStayed = clsFZOperationApply.strDeptStayed;
                        infoOperationApply.nBedNo = clsFZOperationApply.nBedNo;
                        infoOperationApply.strOperatingRoom = clsFZOperationApply.strOperatingRoom;
                        // The apply's strDiagnosis becomes the schedule's diagnosis before
                        // operation. Fields not copied here keep the new object's defaults.
                        infoOperationApply.strDiagBeforeOperation = clsFZOperationApply.strDiagnosis;
                        infoOperationApply.strOperationScale = clsFZOperationApply.strOperationScale;
                        infoOperationApply.strOperatingDept = clsFZOperationApply.strOperatingDept;
                        infoOperationApply.strSurgeon = clsFZOperationApply.strSurgeon;
                        infoOperationApply.strFirstAssistant = clsFZOperationApply.strFirstAssistant;
                        infoOperationApply.strSecondAssistant = clsFZOperationApply.strSecondAssistant;
                        infoOperationApply.strThirdAssistant = clsFZOperationApply.strThirdAssistant;
                        infoOperationApply.strAnesthesiaMethod = clsFZOperationApply.strAnesthesiaMethod;
                        infoOperationApply.strNotesOnOperation = clsFZOperationApply.strNotesOnOperation;
                        infoOperationApply.strEnteredBy = clsFZOperationApply.strEnteredBy;
                        infoOperationApply.dtReqDateTime = clsFZOperationApply.dtReqDateTime;

                        // Only one name row is created per apply, numbered 1, carrying the apply's
                        // single operation and scale.
                        infoOperationScheduleName.nOperationNo = 1;
                        infoOperationScheduleName.nScheduleID = nScheduleID;
                        infoOperationScheduleName.nVisitID = clsFZOperationApply.nVisitID;
                        infoOperationScheduleName.strOperation = clsFZOperationApply.strOperation;
                        infoOperationScheduleName.strOperationScale = clsFZOperationApply.strOperationScale;
                        infoOperationScheduleName.strPatientID = clsFZOperationApply.strPatientID;

                        // The schedule is inserted before its name, in the same order
                        // InsertOperationApply uses.
                        clsRulesOperationSchedule.InsertOperationSchedule(infoOperationApply);
                        clsRulesScheduledOperationName.InsertScheduledOperationName(infoOperationScheduleName);
                    }

                    nResult = 0;

                    tx.Commit();

                    StopSW("ClinicService.OperationService.AddOperationScheduleList");

                    return nResult;
                }
                catch (Exception exp)
                {
                    tx.Rollback();
                    AddErrorLog(exp);
                    throw new Exception(exp.TargetSite.ToString(), exp);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 获取当前手术申请pdf文件保存的路径
        /// </summary>
        /// <param name="strPdfPath">返回文件路径</param>
        /// <returns></returns>
        public int GetPdfPath(ref string strPdfPath)
        {
            try
            {
                // No session is opened and StartSW/StopSW are not called. The method only copies
                // the instance's strPdfPath to the caller and returns 0 unless that read throws.
                strPdfPath = this.strPdfPath;
                int nResult = 0;
                return nResult;
            }
            catch (Exception exp)
            {
                AddErrorLog(exp);
                throw new Exception(exp.TargetSite.ToString(), exp);
            }
        }

        #endregion
    }
}
