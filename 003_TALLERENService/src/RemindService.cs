/*
 * Implements the remind service operations over NHibernate for trail items, remind records, the
 * EMR timeline lookup and medical QC message feedback. Each public method opens a session into the
 * shared field, builds rules objects over DAOs bound to that session, sets their validators and
 * calls them. Write methods wrap all their work in one transaction, so compound operations commit
 * together or roll back together. Results are 0 for success and 1 for failure. Exceptions are
 * logged, rolled back where a transaction exists, and rethrown wrapped, and the session is
 * disconnected in every method's finally block.
 */
using System;
using System.Linq;
using TALLEREN.IService;
using TALLEREN.DataModel;
using DataDeal.IHDRemindInfo;
using NHibernate;
using DataDeal;
using DataDeal.IHDCaseHistory;
using System.Xml.Serialization;
using ModelMapping;
using DataDeal.IHDCommon;
using DataDeal.Common;
using DataDeal.IHDHospitalDic;
using TALLEREN.IHDASAccess;
using TALLEREN.ActCommon;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace TALLEREN.Service
{
    /// <summary>
    /// 提醒服务
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class RemindService : IHDWSBase, IService.IRemindService
    {
        /// <summary>
        /// Holds the session of the call in progress: every public method reassigns it on entry and
        /// disconnects it on exit.
        /// </summary>
        private ISession session = null;

        #region 待查项目

        /// <summary>
        /// 插入待查项目信息
        /// </summary>
        /// <param name="clsListTrailItems">传入参数，待查项目信息列表</param>
        /// <returns>执行结果：0-成功，1-失败</returns>
        public int InsertTrailItems(ref IHDTrailItemsList clsListTrailItems)
        {
            session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    // StopSW is reached only on the success path, so when an exception is thrown
                    // this StartSW call is not matched by a StopSW call.
                    StartSW();

                    int iRes = 1;

                    //初始化对象
                    TrailItemsRules iclsRules = new TrailItemsRules(new TrailItemsDAO(session));

                    //设置验证器
                    iclsRules.SetValidate(new TrailItemsValidate());

                    long lNewItemID = 0;
                    // Each item gets an ID fetched inside this transaction before it is inserted,
                    // and the ID is written onto the caller's item object so the caller can read
                    // the assigned IDs. An empty list skips the loop and still commits with result
                    // 0.
                    foreach (IHDTrailItems item in clsListTrailItems)
                    {
                        lNewItemID = 0;
                        iclsRules.FetchNewTrailItemID(ref lNewItemID);
                        item.lItemID = lNewItemID;
                        //插入待查项目信息
                        iclsRules.InsertTrailItems(item);
                    }

                    //返回成功
                    iRes = 0;
                    transaction.Commit();

                    StopSW("IHDAct.IHDWSRemind.InsertTrailItems");

                    return iRes;
                }
                catch (Exception ex)
                {
                    // A failed fetch or insert undoes every item of the batch, not just the
                    // failing one.
                    transaction.Rollback();
                    AddErrorLog(ex);
                    // The new exception's message is the signature of the method where the failure
                    // arose (TargetSite), and the original exception is kept as InnerException.
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 根据ItemID获取待查项目信息
        /// </summary>
        /// <param name="lItemID">传入参数，待查项目ID</param>
        /// <param name="clsTrailItems">传出参数，待查项目信息</param>
        /// <returns>执行结果：0-成功，1-失败</returns>
        public int GetTrailItemsInfoByItemID(long lItemID, ref IHDTrailItems clsTrailItems)
        {
            // This lookup is read-only and opens no transaction, so a failure is only logged and
            // rethrown wrapped.
            session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;

                //初始化对象
                TrailItemsRules iclsRules = new TrailItemsRules(new TrailItemsDAO(session));

                //设置验证器
                iclsRules.SetValidate(new TrailItemsValidate());

                // The rules call fills clsTrailItems and returns a match count; zero matches gives
                // result 1 without an exception.
                int iCount = iclsRules.GetTrailItemsInfoByItemID(lItemID, ref clsTrailItems);

                if (iCount > 0)
                {
                    iRes = 0;
                }

                StopSW("IHDAct.IHDWSRemind.GetTrailItemsInfoByItemID");

                return iRes;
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
        /// 完成待查项目
        /// </summary>
        /// <param name="clsTrailItems">传入参数，待查项目信息</param>
        /// <returns>执行结果：0-成功，1-失败</returns>
        public int UpdateTrailItem(IHDTrailItems clsTrailItems)
        {
            session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int iRes = 1;

                    //初始化对象
                    TrailItemsRules iclsRules = new TrailItemsRules(new TrailItemsDAO(session));

                    //设置验证器
                    iclsRules.SetValidate(new TrailItemsValidate());

                    int iCount = iclsRules.UpdateTrailItem(clsTrailItems);

                    // Commits only when at least one row was updated; an update that matches
                    // nothing is rolled back and reported as 1 rather than thrown.
                    if (iCount > 0)
                    {
                        iRes = 0;
                        transaction.Commit();
                    }
                    else
                    {
                        iRes = 1;
                        transaction.Rollback();
                    }
                    StopSW("IHDAct.IHDWSRemind.UpdateTrailItem");

                    return iRes;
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

        #endregion

        #region 病程时间轴

        /// <summary>
        /// 获取病程文书时间轴
        /// </summary>
        /// <param name="strEMRTypeID">传入参数，文档类型范围ID</param>
        /// <param name="clsListTimeLine">传出参数，病程文书时间轴列表</param>
        /// <returns>执行结果：0-成功，1-失败</returns>
        public int GetEMRTimeLine(string strEMRTypeID, ref IHDTimeLineList clsListTimeLine)
        {
            session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;

                //初始化对象
                EmrTimelineDictRules iclsRules = new EmrTimelineDictRules(new EmrTimelineDictDAO(session));

                //设置验证器
                iclsRules.SetValidate(new EmrTimelineDictValidate());

                // strEMRTypeID is passed through unchanged, and an empty result list yields 1, not
                // an exception.
                int iCount = iclsRules.GetEMRTimeLine(strEMRTypeID, ref clsListTimeLine);

                if (iCount > 0)
                {
                    iRes = 0;
                }

                StopSW("IHDAct.IHDWSRemind.GetEMRTimeLine");

                return iRes;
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

        #endregion

        #region 复合功能

        /// <summary>
        /// 插入待查项目信息和提醒信息
        /// </summary>
        /// <param name="clsListTrailItems">传入参数，待查项目信息</param>
        /// <param name="clsListRemind">传入参数，提醒信息</param>
        /// <returns></returns>
        public int InsertTrailItemAndRemind(ref IHDTrailItemsList clsListTrailItems, ref IHDRemindList clsListRemind)
        {
            session = NHibernateDatabaseFactory.GetISession();
            // Both lists share one transaction, so a failure in either loop undoes all inserted
            // items and reminds.
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int iRes = 1;

                    //初始化对象
                    TrailItemsRules iclsItemsRules = new TrailItemsRules(new TrailItemsDAO(session));
                    RemindRules iclsRemindRules = new RemindRules(new RemindDAO(session));

                    //设置验证器
                    iclsItemsRules.SetValidate(new TrailItemsValidate());
                    iclsRemindRules.SetValidate(new RemindValidate());

                    // Reminds are paired with trail items by position, so the lists must have
                    // equal length. This exception is caught below, where it is rolled back,
                    // logged and rethrown wrapped.
                    if (clsListTrailItems.Count != clsListRemind.Count)
                    {
                        throw new IHDWSException("待查项目与提醒信息记录数不符.");
                    }

                    long lNewItemID = 0;
                    // All items are inserted before any remind, because the second loop reads the
                    // IDs assigned here.
                    foreach (IHDTrailItems item in clsListTrailItems)
                    {
                        lNewItemID = 0;
                        iclsItemsRules.FetchNewTrailItemID(ref lNewItemID);
                        item.lItemID = lNewItemID;
                        //插入待查项目信息
                        iclsItemsRules.InsertTrailItems(item);
                    }

                    for (int i = 0; i < clsListRemind.Count; i++)
                    {
                        long lNewRemindID = 0;
                        //获取新提醒信息标识
                        iclsRemindRules.FetchNewRemindID(ref lNewRemindID);
                        clsListRemind[i].lRemindID = lNewRemindID;
                        // Links each remind to its trail item by index: if items 0 and 1 received
                        // IDs 101 and 102, reminds 0 and 1 get strRemindIndex "101" and "102".
                        clsListRemind[i].strRemindIndex = clsListTrailItems[i].lItemID.ToString();
                        //插入提醒信息.
                        iclsRemindRules.InsertRemind(clsListRemind[i]);
                    }

                    //返回成功
                    iRes = 0;
                    transaction.Commit();

                    StopSW("IHDAct.IHDWSRemind.InsertTrailItemAndRemind");

                    return iRes;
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
        /// 完成待查项目并更新提醒信息
        /// </summary>
        /// <param name="clsTrailItems">传入参数，待查项目信息</param>
        /// <param name="clsListRemind">传入参数，提醒信息</param>
        /// <returns></returns>
        public int UpdateTrailItemAndRemind(IHDTrailItems clsTrailItems, IHDRemindList clsListRemind)
        {
            session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int iRes;

                    //初始化对象
                    TrailItemsRules iclsItemsRules = new TrailItemsRules(new TrailItemsDAO(session));
                    RemindRules iclsRemindRules = new RemindRules(new RemindDAO(session));

                    //设置验证器
                    iclsItemsRules.SetValidate(new TrailItemsValidate());
                    iclsRemindRules.SetValidate(new RemindValidate());

                    // iCount carries the outcome through both stages: first the trail item update
                    // count, then each remind update count in turn.
                    int iCount = iclsItemsRules.UpdateTrailItem(clsTrailItems);

                    if (iCount > 0)
                    {
                        for (int i = 0; i < clsListRemind.Count; i++)
                        {
                            //更新提醒信息
                            iCount = iclsRemindRules.UpdateRemind(clsListRemind[i]);
                            // Stops at the first remind that updates no row and leaves iCount at
                            // that value, so the check below rolls everything back. Example: trail
                            // update 1, remind counts 1 then 0, break with 0, rollback, result 1.
                            // With an empty remind list iCount keeps the trail item count, so the
                            // trail update alone commits.
                            if (iCount <= 0) { break; }
                        }
                    }

                    if (iCount > 0)
                    {
                        iRes = 0;
                        transaction.Commit();
                    }
                    else
                    {
                        iRes = 1;
                        transaction.Rollback();
                    }
                    StopSW("IHDAct.IHDWSRemind.UpdateTrailItemAndRemind");

                    return iRes;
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
        /// 完成待查项目并删除提醒信息
        /// </summary>
        /// <param name="clsTrailItems">传入参数，待查项目信息</param>
        /// <param name="clsDeleteRemind">传入参数，需要删除的提醒信息</param>
        /// <returns></returns>
        public int DeleteTrailItemAndRemind(IHDTrailItems clsTrailItems, IHDDeleteRemind clsDeleteRemind)
        {
            session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int iRes;

                    //初始化对象
                    TrailItemsRules iclsItemsRules = new TrailItemsRules(new TrailItemsDAO(session));
                    RemindRules iclsRemindRules = new RemindRules(new RemindDAO(session));

                    //设置验证器
                    iclsItemsRules.SetValidate(new TrailItemsValidate());
                    iclsRemindRules.SetValidate(new RemindValidate());

                    // The trail item update gates the remind deletion: when it matches no row,
                    // nothing is deleted and the transaction rolls back with result 1.
                    int iCount = iclsItemsRules.UpdateTrailItem(clsTrailItems);

                    if (iCount > 0)
                    {
                        // The delete returns nothing that is checked here. Once the trail item
                        // update has matched, the transaction commits whatever DeleteRemind
                        // removed, unless it throws.
                        iclsRemindRules.DeleteRemind(clsDeleteRemind);

                        iRes = 0;
                        transaction.Commit();
                    }
                    else
                    {
                        iRes = 1;
                        transaction.Rollback();
                    }
                    StopSW("IHDAct.IHDWSRemind.DeleteTrailItemAndRemind");

                    return iRes;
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
        #endregion

        #region 病案质量反馈


        /// <summary>
        /// 完成病案反馈信息并删除相关提醒
        /// </summary>
        /// <param name="clsMedicalQCMSG">病案质量反馈信息</param>
        /// <param name="clsListRemind">传入参数，需要删除的提醒信息</param>
        /// <returns></returns>
        public int DeleteMedicalQCMSGRemind(IHDMedicalQCMSG clsMedicalQCMSG, IHDRemindList clsListRemind)
        {
            session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int iRes;

                    //初始化对象
                    RemindRules iclsRemindRules = new RemindRules(new RemindDAO(session));
                    MedicalQcMsgRule iclsMedicalQCMSGRules = new MedicalQcMsgRule(new MedicalQcMsgDAO(session));

                    //设置验证器
                    iclsRemindRules.SetValidate(new RemindValidate());
                    iclsMedicalQCMSGRules.SetValidate(new MedicalQcMsgValidater());

                    // The status is set on the caller's object before the update, so the caller's
                    // instance keeps status 1 even if the transaction later rolls back.
                    clsMedicalQCMSG.nMSGStatus = 1;

                    int iCount = iclsMedicalQCMSGRules.UpdateMedicalQCMSG(clsMedicalQCMSG);

                    // A QC message that matches no row is raised as an exception rather than
                    // returned as 1. The message lists the patient, visit, message code and issue
                    // time that identify the record.
                    if (iCount <= 0)
                    {
                        throw new IHDWSException(string.Format("更新以下病案质量反馈信息时未发现数据:\nPatientID:{0}\nVisitID:{1}\nQCMSGCode:{2}\nIssuedDateTime:{3}",
                            clsMedicalQCMSG.strPatientId, clsMedicalQCMSG.nVisitId, clsMedicalQCMSG.strQCMSGCode, clsMedicalQCMSG.dtIssuedDateTime));
                    }
                    else
                    {
                        // Each remind goes through UpdateRemind, and the first one that matches no
                        // row throws, which also rolls back the QC message update. An empty list
                        // commits after the QC update alone.
                        foreach (IHDRemind item in clsListRemind)
                        {
                            iCount = iclsRemindRules.UpdateRemind(item);

                            if (iCount <= 0)
                            {
                                throw new IHDWSException(item.lRemindID + "提醒信息不存在");
                            }
                        }

                        // iRes is assigned only in this branch because the other branch always
                        // throws.
                        iRes = 0;
                        transaction.Commit();
                    }

                    StopSW("IHDAct.IHDWSRemind.DeleteMedicalQCMSGRemind");

                    return iRes;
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
        #endregion
    }
}
