/*
 * Applies HIS scheduling and exam-status messages to an exam master row and its per-item detail
 * rows, and offers two read-only queries for exam orders and appointments. Each write method gets
 * an NHibernate session and opens one transaction. It then checks its input, loads the master row
 * by the placer order number, changes it, and inserts, updates or deletes matching detail rows
 * through rules objects built on that same session. A write method commits and returns 0 only when
 * the affected-row count left at the end is positive; otherwise it rolls back and returns 1, so a
 * failure on a later item also undoes earlier changes in the same call. Any exception is logged
 * and rethrown wrapped in a plain Exception, and the session is disconnected on every exit.
 */
namespace TALLEREN.Service
{
    #region using

    using System;
    using System.ServiceModel;

    using TALLEREN.DataModel;
    using TALLEREN.IService;

    using NHibernate;
    using TALLEREN.ActCommon;
    #endregion
    
    /// <summary>
    /// Holds no fields: every public method gets its own session and builds new rules, DAO and
    /// validator objects on it, so calls share no state through this class.
    /// </summary>
    public class HL7Service : IHDWSBase, IHL7Service
    {
        #region 51.SIUS12
        /// <summary>
        /// SIUS12 [检查预约方法]
        /// 存储预约信息
        /// </summary>
        /// <param name="eSystemClass">枚举类型 系统类型</param>
        /// <param name="clsSchedule">对象 预约信息实体类</param>
        /// <returns>int 成功:0 失败:1</returns>
        public int SIUS12(IHDEnumSystemClass eSystemClass, IHDSchedule clsSchedule)
        {
            // SIUS12 records a new appointment: a Registered master row becomes Scheduled, and one
            // detail row is inserted for each appointment service. The session is obtained before
            // the try so the finally can always disconnect it.
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            // This one transaction covers the master update and every insert, so they are
            // committed or undone together.
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    // StartSW is matched by StopSW just before the normal return; an exception
                    // skips StopSW and goes straight to the catch.
                    this.StartSW();
                    // Starts as failure and only becomes 0 when nRetAffectCount ends positive.
                    int iReturn = 1;
                    // Each lookup, update or insert overwrites this count, so only the last step
                    // to assign it decides the outcome.
                    int nRetAffectCount = 0;

                    // A caller whose system class is not HIS skips all work; the count stays 0,
                    // the transaction rolls back and 1 is returned.
                    if (eSystemClass == IHDEnumSystemClass.IHD_EN_HIS)
                    {
                        #region 接口参数的合法性检查

                        // 1.clsSchedule
                        if (clsSchedule == null)
                        {
                            // These checks throw inside the try, so the caller receives the
                            // IHDWSException as the inner exception of a plain Exception, after
                            // AddErrorLog has recorded it, and nothing is committed.
                            throw new IHDWSException("clsSchedule不能为空");
                        }
                        // 2.clsSchedule.strPlacerOrderNumber
                        if (clsSchedule.strPlacerOrderNumber == null
                            || clsSchedule.strPlacerOrderNumber == string.Empty)
                        {
                            throw new IHDWSException("clsSchedule.strPlacerOrderNumber不能为空");
                        }
                        // 3.clsSchedule.clsListAppointmentService
                        if (clsSchedule.clsListAppointmentService == null)
                        {
                            throw new IHDWSException("clsSchedule.clsListAppointmentService不能为空");
                        }

                        #endregion

                        // 创建Rules类
                        DataDeal.IHDExamInfo.ExamMasterRules ruleEM = new DataDeal.IHDExamInfo.ExamMasterRules(
                            new DataDeal.IHDExamInfo.ExamMasterDAO(session));
                        // 设置Rules类的检查器
                        ruleEM.SetValidate(new DataDeal.IHDExamInfo.ExamMasterValidate());

                        // 接口实参
                        IHDPatExamMaster clsExamMaster = new IHDPatExamMaster();

                        // 按检查号查询新的检查项目主表
                        nRetAffectCount = ruleEM.GetPatExamMaster(
                            clsSchedule.strPlacerOrderNumber, ref clsExamMaster);
                        // A zero count means no master row exists for this order number; nothing
                        // is written and the call returns 1.
                        if (nRetAffectCount != 0)
                        {
                            // Only a Registered exam changes status. Any other status keeps its
                            // value, while the patient ID, scheduled time and notice are still
                            // overwritten, so a repeated SIUS12 on an already Scheduled exam
                            // refreshes those fields instead of failing.
                            if (clsExamMaster.eResultStatus == IHDEnumResultStatus.IHD_EN_Registered)//检查状态(登记)
                            {
                                // The master's scheduled time comes from the schedule-level
                                // appointment timing, while each detail row below takes its own
                                // service start time.
                                clsExamMaster.eResultStatus = IHDEnumResultStatus.IHD_EN_Scheduled;//检查状态(预约)
                                clsExamMaster.strPatientLocalID = clsSchedule.strFillerOrderNumberID;//His中的病人ID
                                clsExamMaster.dtScheduledDate = clsSchedule.dtAppointmentTiming;//预约时间
                                clsExamMaster.strNotice = clsSchedule.strComment;//附注
                            }
                            else
                            {
                                // Same field copy as above, minus the status change.
                                clsExamMaster.strPatientLocalID = clsSchedule.strFillerOrderNumberID;//His中的病人ID
                                clsExamMaster.dtScheduledDate = clsSchedule.dtAppointmentTiming;//预约时间
                                clsExamMaster.strNotice = clsSchedule.strComment;//附注
                            }
                            // 更新新的检查项目主表
                            nRetAffectCount = ruleEM.UpdatePatExamMaster(clsExamMaster);



                            // 创建Rules类
                            DataDeal.IHDExamInfo.ExamMasterItemReportRules ruleEMR = new DataDeal.IHDExamInfo.ExamMasterItemReportRules(
                                new DataDeal.IHDExamInfo.ExamMasterItemReportDAO(session));
                            // 设置Rules类的检查器
                            ruleEMR.SetValidate(new DataDeal.IHDExamInfo.ExamMasterItemReportValidate());

                            // 创建Rules类
                            DataDeal.IHDExamInfo.ExamMasterItemsRules ruleEMI = new DataDeal.IHDExamInfo.ExamMasterItemsRules(
                                new DataDeal.IHDExamInfo.ExamMasterItemsDAO(session));
                            // 设置Rules类的检查器
                            ruleEMI.SetValidate(new DataDeal.IHDExamInfo.ExamMasterItemsValidate());

                            // 循环 clsSchedule.clsListAppointmentService
                            foreach (IHDAppointmentService appService in clsSchedule.clsListAppointmentService)
                            {
                                // 1.appService.strResourceGroupID
                                if (appService.strResourceGroupID == null
                                    || appService.strResourceGroupID == string.Empty)
                                {
                                    // An empty resource group ID on any service throws, which
                                    // abandons the master update and every row already inserted
                                    // for earlier services in this call.
                                    throw new IHDWSException("clsSchedule.clsListAppointmentService.strResourceGroupID不能为空");
                                }

                                // 接口实参
                                IHDExamMasterItems clsItem = new IHDExamMasterItems();

                                // 获取序列号
                                long lSerialNo = 0;
                                // The serial number comes from the item-report rules object, not
                                // the items rules. Both are built on the same session as the
                                // insert.
                                ruleEMR.FetchNewSerialNo(ref lSerialNo);
                                clsItem.lSerialNo = lSerialNo;//序列号
                                // The detail row is tied to its master by the placer order number,
                                // which also serves as the exam number in later lookups and
                                // deletes.
                                clsItem.strExamNo = clsSchedule.strPlacerOrderNumber;//检查号
                                clsItem.strExamItem = appService.strUniversalServiceText;//检查项目
                                clsItem.strExamItemCode = appService.strUniversalServiceID;//检查项目码
                                // Modality is taken from the schedule-level filler order
                                // namespace, so every item inserted by one message gets the same
                                // value.
                                clsItem.strDicomModality = clsSchedule.strFillerOrderNamespace;//检查类别
                                // SIUS13, SIUS15 and ORMO01SC later find detail rows by this
                                // patient ID together with exam number and item ID, so the value
                                // stored here must match what those messages send.
                                clsItem.strPatientLocalID = clsSchedule.strFillerOrderNumberID;//His中的病人ID
                                clsItem.dtScheduledDate = appService.dtStartDateTime;
                                clsItem.strNotice = appService.strComment;//附注
                                // The resource group ID becomes the item ID, the second part of
                                // the key used to find this row again.
                                clsItem.strItemID = appService.strResourceGroupID;//项目ID
                                // New detail rows are always inserted as Scheduled, whatever
                                // status the master ended with.
                                clsItem.eResultStatus = IHDEnumResultStatus.IHD_EN_Scheduled;//检查状态(预约)

                                // 更新新的检查项目明细表
                                nRetAffectCount = ruleEMI.InsertPatExamMasterItems(clsItem);
                            }
                        }
                    }

                    // Example: with two services, if the first insert returns 1 and the second
                    // returns 0, the count is 0 and everything rolls back, returning 1. With an
                    // empty service list, the master update count alone decides.
                    if (nRetAffectCount > 0)
                    {
                        iReturn = 0;
                    }
                    
                    // Commit or rollback is chosen only from iReturn; an exception never reaches
                    // either call.
                    if (iReturn == 0)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }

                    // The label passed here names the operation; this line is reached only on the
                    // normal path.
                    this.StopSW("IHDHL7.HL7.SIUS12");
                    return iReturn;
                }
                catch (Exception objExp)
                {
                    // The caught exception is logged and then rethrown as a plain Exception whose
                    // message is the signature of the method that threw, keeping the caught
                    // exception as InnerException. Callers must read InnerException for the real
                    // cause.
                    this.AddErrorLog(objExp);
                    throw new Exception(objExp.TargetSite.ToString(), objExp);
                }
                finally
                {
                    // Runs on every exit; on an exception no Commit or Rollback has been called,
                    // so the uncommitted transaction is left to its disposal at the end of the
                    // using block.
                    session.Disconnect();
                }
            }
        }
        #endregion

        #region 5.2 SIUS13
        /// <summary>
        /// SIUS13 [检查重新预约方法]
        /// 修改预约信息
        /// </summary>
        /// <param name="eSystemClass">枚举类型 系统类型</param>
        /// <param name="clsSchedule">对象 预约信息实体类</param>
        /// <returns>int 成功:0 失败:1</returns>
        public int SIUS13(IHDEnumSystemClass eSystemClass, IHDSchedule clsSchedule)
        {
            // SIUS13 reschedules. It refreshes the master row only while it is Scheduled, then
            // updates the detail rows of each appointment service. It aborts the whole call if any
            // service has no detail rows, or has one that is no longer Scheduled.
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    // Same result convention as SIUS12: 1 unless the final count is positive.
                    this.StartSW();
                    int iReturn = 1;
                    int nRetAffectCount = 0;

                    if (eSystemClass == IHDEnumSystemClass.IHD_EN_HIS)
                    {
                        #region 接口参数的合法性检查

                        // 1.clsSchedule
                        if (clsSchedule == null)
                        {
                            throw new IHDWSException("clsSchedule不能为空");
                        }
                        // 2.clsSchedule.strPlacerOrderNumber
                        if (clsSchedule.strPlacerOrderNumber == null
                            || clsSchedule.strPlacerOrderNumber == string.Empty)
                        {
                            throw new IHDWSException("clsSchedule.strPlacerOrderNumber不能为空");
                        }
                        // 3.clsSchedule.clsListAppointmentService
                        if (clsSchedule.clsListAppointmentService == null)
                        {
                            throw new IHDWSException("clsSchedule.clsListAppointmentService不能为空");
                        }

                        #endregion

                        // 创建Rules类
                        DataDeal.IHDExamInfo.ExamMasterRules ruleEM = new DataDeal.IHDExamInfo.ExamMasterRules(
                            new DataDeal.IHDExamInfo.ExamMasterDAO(session));
                        // 设置Rules类的检查器
                        ruleEM.SetValidate(new DataDeal.IHDExamInfo.ExamMasterValidate());

                        // 接口实参
                        IHDPatExamMaster clsExamMaster = new IHDPatExamMaster();

                        // 按检查号查询新的检查项目主表
                        nRetAffectCount = ruleEM.GetPatExamMaster(
                            clsSchedule.strPlacerOrderNumber, ref clsExamMaster);
                        if (nRetAffectCount != 0)
                        {
                            // When the master is not Scheduled it is left untouched and the count
                            // keeps the lookup value, so the detail loop still runs and can still
                            // lead to a commit.
                            if (clsExamMaster.eResultStatus == IHDEnumResultStatus.IHD_EN_Scheduled)//检查状态(预约)
                            {
                                clsExamMaster.strPatientLocalID = clsSchedule.strFillerOrderNumberID;//His中的病人ID
                                clsExamMaster.dtScheduledDate = clsSchedule.dtAppointmentTiming;//预约时间
                                clsExamMaster.strNotice = clsSchedule.strComment;//附注

                                // 更新新的检查项目主表
                                nRetAffectCount = ruleEM.UpdatePatExamMaster(clsExamMaster);
                            }

                            // 创建Rules类
                            DataDeal.IHDDataView.ExamMasterItemsRules ruleEMIView = new DataDeal.IHDDataView.ExamMasterItemsRules(
                                new DataDeal.IHDDataView.ExamMasterItemsDAO(session));
                            // 设置Rules类的检查器
                            ruleEMIView.SetValidate(new DataDeal.IHDDataView.ExamMasterItemsValidate());

                            // 创建Rules类
                            DataDeal.IHDExamInfo.ExamMasterItemsRules ruleEMI = new DataDeal.IHDExamInfo.ExamMasterItemsRules(
                                new DataDeal.IHDExamInfo.ExamMasterItemsDAO(session));
                            // 设置Rules类的检查器
                            ruleEMI.SetValidate(new DataDeal.IHDExamInfo.ExamMasterItemsValidate());

                            // 循环 clsSchedule.clsListAppointmentService
                            foreach (IHDAppointmentService appService in clsSchedule.clsListAppointmentService)
                            {
                                // 1.appService.strResourceGroupID
                                if (appService.strResourceGroupID == null
                                    || appService.strResourceGroupID == string.Empty)
                                {
                                    // Throwing here also discards item updates already made for
                                    // earlier services in this call.
                                    throw new IHDWSException("clsSchedule.clsListAppointmentService.strResourceGroupID不能为空");
                                }

                                // 接口实参
                                IHDExamMasterItemQry clsItemQry = new IHDExamMasterItemQry();
                                // The detail lookup is keyed by exam number, resource group ID and
                                // HIS patient ID. A detail row stored under a different patient ID
                                // is not found, and that service then aborts the call.
                                clsItemQry.strExamNo = clsSchedule.strPlacerOrderNumber;// 检查号
                                clsItemQry.strItemID = appService.strResourceGroupID;//资源ID
                                clsItemQry.strPatientLocalID = clsSchedule.strFillerOrderNumberID;//His中的病人ID
                                // 接口实参
                                IHDExamMasterItemsList clsListItem = new IHDExamMasterItemsList();
                                // 查询新的检查项目明细表
                                nRetAffectCount = ruleEMIView.GetExamMasterItemList(clsItemQry, ref clsListItem);
                                // A zero count goes to the else branch, whose break leaves the
                                // count at 0 and ends the loop over services.
                                if (nRetAffectCount != 0)
                                {
                                    // 检查状态为预约的项目个数为列表中的个数 
                                    bool bAllScheduled = true;

                                    // 循环 listItem
                                    foreach (IHDExamMasterItems item in clsListItem)
                                    {
                                        // Scheduled items are updated in place. The update's
                                        // return value is not kept, so success for this service
                                        // rests on the lookup count.
                                        if (item.eResultStatus == IHDEnumResultStatus.IHD_EN_Scheduled)//检查状态(预约)
                                        {
                                            item.strExamItem = appService.strUniversalServiceText;//检查项目
                                            item.strExamItemCode = appService.strUniversalServiceID;//检查项目码
                                            item.strDicomModality = clsSchedule.strFillerOrderNamespace;//检查类别
                                            item.dtScheduledDate = appService.dtStartDateTime;
                                            item.strNotice = appService.strComment;//附注

                                            // 更新新的检查项目明细表
                                            ruleEMI.UpdatePatExamMasterItems(item);
                                        }
                                        else
                                        {
                                            // 置为不可预约状态
                                            bAllScheduled = false;
                                            // The first non-Scheduled item stops the scan; items
                                            // earlier in the list have already been updated, but
                                            // the rollback that follows undoes them.
                                            break;
                                        }
                                    }

                                    // 如果此申请单中有检查状态不为预约的项目
                                    // 将apiRetVal置为0,以使CA适配器发送拒绝修改预约信息出错消息
                                    if (!bAllScheduled)
                                    {
                                        // Forcing the count to 0 keeps iReturn at 1, so the master
                                        // update and all item updates roll back. The break leaves
                                        // the outer loop over services, so later services are not
                                        // processed.
                                        nRetAffectCount = 0;
                                        break;
                                    }
                                }
                                else
                                {
                                    // 如果此申请单中有项目未预约
                                    // 将apiRetVal置为0,以使CA适配器发送对影像设备进行预约的出错消息
                                    break;
                                }
                            }
                        }
                    }

                    // Example: services A and B. A's lookup finds two Scheduled items and both are
                    // updated; B's lookup finds none, so the count is 0 and A's updates are rolled
                    // back with everything else. If every service succeeds, the last service's
                    // lookup count decides.
                    if (nRetAffectCount > 0)
                    {
                        iReturn = 0;
                    }
                    
                    if (iReturn == 0)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }

                    // Reached only when no exception occurred.
                    this.StopSW("IHDHL7.HL7.SIUS13");
                    return iReturn;

                }
                catch (Exception objExp)
                {
                    // Validation failures from the checks above also land here and are wrapped the
                    // same way.
                    this.AddErrorLog(objExp);
                    throw new Exception(objExp.TargetSite.ToString(), objExp);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        #endregion

        #region 5.3 SIUS15
        /// <summary>
        /// SIUS15 [取消预约方法]
        /// 取消预约信息
        /// </summary>
        /// <param name="eSystemClass">枚举类型 系统类型</param>
        /// <param name="clsSchedule">对象 预约信息实体类</param>
        /// <returns>int 成功:0 失败:1</returns>
        public int SIUS15(IHDEnumSystemClass eSystemClass, IHDSchedule clsSchedule)
        {
            // SIUS15 cancels an appointment. A Scheduled master row goes back to Registered with
            // its HIS patient ID cleared, and each service's Scheduled detail rows are deleted.
            // The same all-or-nothing abort rules as SIUS13 apply.
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    // Result convention matches the other write methods.
                    this.StartSW();
                    int iReturn = 1;
                    int nRetAffectCount = 0;

                    if (eSystemClass == IHDEnumSystemClass.IHD_EN_HIS)
                    {
                        #region 接口参数的合法性检查

                        // 1.clsSchedule
                        if (clsSchedule == null)
                        {
                            throw new IHDWSException("clsSchedule不能为空");
                        }
                        // 2.clsSchedule.strPlacerOrderNumber
                        if (clsSchedule.strPlacerOrderNumber == null
                            || clsSchedule.strPlacerOrderNumber == string.Empty)
                        {
                            throw new IHDWSException("clsSchedule.strPlacerOrderNumber不能为空");
                        }
                        // 3.clsSchedule.clsListAppointmentService
                        if (clsSchedule.clsListAppointmentService == null)
                        {
                            throw new IHDWSException("clsSchedule.clsListAppointmentService不能为空");
                        }

                        #endregion

                        // 创建Rules类
                        DataDeal.IHDExamInfo.ExamMasterRules ruleEM = new DataDeal.IHDExamInfo.ExamMasterRules(
                            new DataDeal.IHDExamInfo.ExamMasterDAO(session));
                        // 设置Rules类的检查器
                        ruleEM.SetValidate(new DataDeal.IHDExamInfo.ExamMasterValidate());

                        // 接口实参
                        IHDPatExamMaster clsExamMaster = new IHDPatExamMaster();

                        // 按检查号查询新的检查项目主表
                        nRetAffectCount = ruleEM.GetPatExamMaster(
                            clsSchedule.strPlacerOrderNumber, ref clsExamMaster);
                        if (nRetAffectCount != 0)
                        {
                            // Only a Scheduled master is reset; for any other status the master is
                            // untouched and the count stays at the lookup value.
                            if (clsExamMaster.eResultStatus == IHDEnumResultStatus.IHD_EN_Scheduled)//检查状态(预约)
                            {
                                clsExamMaster.eResultStatus = IHDEnumResultStatus.IHD_EN_Registered;//检查状态(登记)
                                // The master's patient ID is cleared, but the detail lookups below
                                // still use the patient ID carried in the message, not this
                                // cleared value.
                                clsExamMaster.strPatientLocalID = "";//His中的病人ID
                                // The scheduled time is overwritten with the message's timing
                                // rather than cleared.
                                clsExamMaster.dtScheduledDate = clsSchedule.dtAppointmentTiming;//预约时间
                                clsExamMaster.strNotice = clsSchedule.strComment;//附注

                                // 更新新的检查项目主表
                                nRetAffectCount = ruleEM.UpdatePatExamMaster(clsExamMaster);
                            }

                            // 创建Rules类
                            DataDeal.IHDDataView.ExamMasterItemsRules ruleEMIView = new DataDeal.IHDDataView.ExamMasterItemsRules(
                                new DataDeal.IHDDataView.ExamMasterItemsDAO(session));
                            // 设置Rules类的检查器
                            ruleEMIView.SetValidate(new DataDeal.IHDDataView.ExamMasterItemsValidate());

                            // 创建Rules类
                            DataDeal.IHDExamInfo.ExamMasterItemsRules ruleEMI = new DataDeal.IHDExamInfo.ExamMasterItemsRules(
                                new DataDeal.IHDExamInfo.ExamMasterItemsDAO(session));
                            // 设置Rules类的检查器
                            ruleEMI.SetValidate(new DataDeal.IHDExamInfo.ExamMasterItemsValidate());

                            // 循环 clsSchedule.clsListAppointmentService
                            foreach (IHDAppointmentService appService in clsSchedule.clsListAppointmentService)
                            {
                                // 1.appService.strResourceGroupID
                                if (appService.strResourceGroupID == null
                                    || appService.strResourceGroupID == string.Empty)
                                {
                                    throw new IHDWSException("clsSchedule.clsListAppointmentService.strResourceGroupID不能为空");
                                }

                                // 接口实参
                                IHDExamMasterItemQry clsItemQry = new IHDExamMasterItemQry();
                                clsItemQry.strExamNo = clsSchedule.strPlacerOrderNumber;// 检查号
                                clsItemQry.strItemID = appService.strResourceGroupID;// 资源ID
                                // A lookup only finds rows whose stored patient ID equals this
                                // value; SIUS12 stores strFillerOrderNumberID there.
                                clsItemQry.strPatientLocalID = clsSchedule.strFillerOrderNumberID;//His中的病人ID
                                // 接口实参
                                IHDExamMasterItemsList clsListItem = new IHDExamMasterItemsList();
                                // 查询新的检查项目明细表
                                nRetAffectCount = ruleEMIView.GetExamMasterItemList(clsItemQry, ref clsListItem);
                                // A zero count falls to the else branch, which ends the service
                                // loop with the count at 0 and rolls back the master reset.
                                if (nRetAffectCount != 0)
                                {
                                    // 检查状态为预约的项目个数为列表中的个数 
                                    bool bAllScheduled = true;

                                    // 循环 listItem
                                    foreach (IHDExamMasterItems item in clsListItem)
                                    {
                                        // Only Scheduled items are deleted; any other status
                                        // blocks the whole cancellation.
                                        if (item.eResultStatus == IHDEnumResultStatus.IHD_EN_Scheduled) //检查状态(预约)
                                        {
                                            // 接口实参
                                            IHDExamMasterItemQry clsItemQry2 = new IHDExamMasterItemQry();
                                            // The delete key is rebuilt from the found item's own
                                            // exam number, item ID and patient ID rather than
                                            // reusing clsItemQry. The delete's return value is not
                                            // checked.
                                            clsItemQry2.strExamNo = item.strExamNo;
                                            clsItemQry2.strItemID = item.strItemID;
                                            clsItemQry2.strPatientLocalID = item.strPatientLocalID;

                                            // 删除新的检查项目明细表
                                            ruleEMI.DeletePatExamMasterItems(clsItemQry2);
                                        }
                                        else
                                        {
                                            // 置为不可预约状态
                                            bAllScheduled = false;
                                            // Deletions already made for earlier items or services
                                            // in this call are undone by the rollback that
                                            // follows.
                                            break;
                                        }
                                    }

                                    // 如果此申请单中有检查状态不为预约的项目
                                    // 将apiRetVal置为0,以使CA适配器发送拒绝修改预约信息出错消息
                                    if (!bAllScheduled)
                                    {
                                        // Zeroing the count guarantees a rollback, and the break
                                        // skips the remaining services.
                                        nRetAffectCount = 0;
                                        break;
                                    }
                                }
                                else
                                {
                                    // 如果此申请单中有项目未预约
                                    // 将apiRetVal置为0,以使CA适配器发送对影像设备进行预约的出错消息
                                    break;
                                }
                            }
                        }
                    }

                    // Example: a single service whose lookup returns one Scheduled item gets it
                    // deleted and keeps count 1, so the call commits and returns 0.
                    if (nRetAffectCount > 0)
                    {
                        iReturn = 0;
                    }
                    
                    if (iReturn == 0)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }

                    // Not reached when an exception is thrown.
                    this.StopSW("IHDHL7.HL7.SIUS15");
                    return iReturn;
                }
                catch (Exception objExp)
                {
                    // Callers receive the original error only as the InnerException of the
                    // rethrown Exception.
                    this.AddErrorLog(objExp);
                    throw new Exception(objExp.TargetSite.ToString(), objExp);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        #endregion

        #region 4.QueryExamOrder
        /// <summary>
        /// QueryExamOrder
        /// 查询新的检查申请单
        /// </summary>
        /// <param name="clsExamOrderQry">对象 检查申请单查询实体类</param>
        /// <param name="clsListExamOrder">对象 检查申请单列表实体类</param>
        /// <returns>int 成功:0 失败:1</returns>
        public int QueryExamOrder(IHDExamOrderQry clsExamOrderQry, ref IHDExamOrderList clsListExamOrder)
        {
            // 创建会话
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            // No transaction is opened; the query runs directly on the session. The filter object
            // is passed through without any null check in this method.
            try
            {
                this.StartSW();
                int iReturn = 1;

                // 创建Rules类
                DataDeal.IHDExamInfo.IHDPatExamRules rulePE = new DataDeal.IHDExamInfo.IHDPatExamRules(
                    new DataDeal.IHDExamInfo.IHDPatExamDAO(session));
                // 设置Rules类的检查器
                rulePE.SetValidate(new DataDeal.IHDExamInfo.IHDPatExamValidate());

                // 查询新的检查申请单,此时的检查申请单明细中未含有项目名细
                int nRetAffectCount = rulePE.QueryExamOrder(clsExamOrderQry, ref clsListExamOrder);
                // An empty result returns 1 even though no error occurred; real errors arrive as
                // exceptions instead. The list is handed back through the ref parameter in either
                // case.
                if (nRetAffectCount > 0)
                {
                    iReturn = 0;
                }

                this.StopSW("IHDHL7.HL7.QueryExamOrder");
                return iReturn;
            }
            catch (Exception objExp)
            {
                // 捕获异常并输出出错日志
                this.AddErrorLog(objExp);
                // Same logging and wrapping as the write methods; the finally still disconnects
                // the session.
                throw new Exception(objExp.TargetSite.ToString(), objExp);
            }
            finally
            {
                // 关闭会话
                session.Disconnect();
            }
        }
        #endregion

        #region 5.4 QueryExamAppoint
        /// <summary>
        /// QueryExamAppoint
        /// 查询新的预约信息
        /// </summary>
        /// <param name="clsExamAppointQry">对象 预约信息查询条件</param>
        /// <param name="clsListExamAppoint">对象 预约信息列表</param>
        /// <returns>int 成功:0 失败:1</returns>
        public int QueryExamAppoint(IHDExamAppointQry clsExamAppointQry, ref IHDExamAppointList clsListExamAppoint)
        {
            // 创建会话
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            // Same shape as QueryExamOrder, but fills an appointment list: no transaction and no
            // argument checks here.
            try
            {
                this.StartSW();
                int iReturn = 1;

                // 创建Rules类
                DataDeal.IHDExamInfo.IHDPatExamRules rulePE = new DataDeal.IHDExamInfo.IHDPatExamRules(
                    new DataDeal.IHDExamInfo.IHDPatExamDAO(session));
                // 设置Rules类的检查器
                rulePE.SetValidate(new DataDeal.IHDExamInfo.IHDPatExamValidate());

                // 查询新的预约信息
                int nRetAffectCount = rulePE.QueryExamAppoint(clsExamAppointQry, ref clsListExamAppoint);
                // Zero appointments found gives 1, not an exception.
                if (nRetAffectCount > 0)
                {
                    iReturn = 0;
                }

                this.StopSW("IHDHL7.HL7.QueryExamAppoint");
                return iReturn;
            }
            catch (Exception objExp)
            {
                // 捕获异常并输出出错日志
                this.AddErrorLog(objExp);
                // The wrapped exception's message is the throwing method's signature; the cause is
                // in InnerException.
                throw new Exception(objExp.TargetSite.ToString(), objExp);
            }
            finally
            {
                // 关闭会话
                session.Disconnect();
            }
        }
        #endregion

        #region 4.ORMO01SC
        /// <summary>
        /// ORMO01SC
        /// 检查状态改变
        /// </summary>
        /// <param name="eSystemClass">枚举类型 系统类型</param>
        /// <param name="clsExamStatusChangedInfo">对象 检查状态变化实体类</param>
        /// <returns>int 成功:0 失败:1</returns>
        public int ORMO01SC(IHDEnumSystemClass eSystemClass, IHDExamStatusChangedInfo clsExamStatusChangedInfo)
        {
            // ORMO01SC copies an exam's time, status and technician from the message onto the
            // master row. It then copies them onto every detail row matching the order number,
            // resource group ID and HIS patient ID.
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    // Succeeds only if the master exists, at least one detail row matches, and
                    // every detail update reports a positive count.
                    this.StartSW();
                    int iReturn = 1;
                    int nRetAffectCount = 0;

                    if (eSystemClass == IHDEnumSystemClass.IHD_EN_HIS)
                    {
                        #region 接口参数的合法性检查

                        // 1.clsExamStatusChangedInfo
                        if (clsExamStatusChangedInfo == null)
                        {
                            // Invalid input here throws IHDWSInvalidParamExp rather than
                            // IHDWSException, but the catch below wraps it the same way.
                            throw new IHDWSInvalidParamExp("clsExamStatusChangedInfo不能为空");
                        }
                        // 2.clsExamStatusChangedInfo.strPlacerOrderNumber
                        if (clsExamStatusChangedInfo.strPlacerOrderNumber == null
                            || clsExamStatusChangedInfo.strPlacerOrderNumber == string.Empty)
                        {
                            throw new IHDWSInvalidParamExp("clsExamStatusChangedInfo.strPlacerOrderNumber不能为空");
                        }
                        // 3.clsExamStatusChangedInfo.strResourceGroupID
                        if (clsExamStatusChangedInfo.strResourceGroupID == null
                            || clsExamStatusChangedInfo.strResourceGroupID == string.Empty)
                        {
                            throw new IHDWSInvalidParamExp("clsExamStatusChangedInfo.strResourceGroupID不能为空");
                        }
                        // 4.clsExamStatusChangedInfo.strFillerOrderNumberID
                        if (clsExamStatusChangedInfo.strFillerOrderNumberID == null
                            || clsExamStatusChangedInfo.strFillerOrderNumberID == string.Empty)
                        {
                            throw new IHDWSInvalidParamExp("clsExamStatusChangedInfo.strFillerOrderNumberID不能为空");
                        }

                        #endregion

                        // 创建Rules类
                        DataDeal.IHDExamInfo.ExamMasterRules ruleEM = new DataDeal.IHDExamInfo.ExamMasterRules(
                            new DataDeal.IHDExamInfo.ExamMasterDAO(session));
                        // 设置Rules类的检查器
                        ruleEM.SetValidate(new DataDeal.IHDExamInfo.ExamMasterValidate());

                        // 接口实参
                        IHDPatExamMaster clsExamMaster = new IHDPatExamMaster();

                        // 按检查号查询新的检查项目主表
                        nRetAffectCount = ruleEM.GetPatExamMaster(
                            clsExamStatusChangedInfo.strPlacerOrderNumber, ref clsExamMaster);
                        if (nRetAffectCount != 0)
                        {
                            // 更新检查项目主表
                            clsExamMaster.dtExamDateTime = clsExamStatusChangedInfo.dtExamDateTime;//检查时间
                            // The status is written as given, without looking at the current
                            // status, so any transition is accepted.
                            clsExamMaster.eResultStatus = clsExamStatusChangedInfo.eResultStatus;//检查状态
                            // The master update's return value is discarded; the outcome is
                            // decided by the detail lookup and updates below.
                            clsExamMaster.strTechnician = clsExamStatusChangedInfo.strTechnician;//检查医生
                            // 更新新的检查项目主表
                            ruleEM.UpdatePatExamMaster(clsExamMaster);

                            // 创建Rules类
                            DataDeal.IHDDataView.ExamMasterItemsRules ruleEMIView = new DataDeal.IHDDataView.ExamMasterItemsRules(
                                new DataDeal.IHDDataView.ExamMasterItemsDAO(session));
                            // 设置Rules类的检查器
                            ruleEMIView.SetValidate(new DataDeal.IHDDataView.ExamMasterItemsValidate());

                            // 接口实参
                            IHDExamMasterItemQry clsItemQry = new IHDExamMasterItemQry();
                            clsItemQry.strExamNo = clsExamStatusChangedInfo.strPlacerOrderNumber;// 检查号
                            clsItemQry.strItemID = clsExamStatusChangedInfo.strResourceGroupID;//资源ID
                            // The lookup needs all three values, which is why the resource group
                            // ID and filler order number ID are checked at the top.
                            clsItemQry.strPatientLocalID = clsExamStatusChangedInfo.strFillerOrderNumberID;//病人ID
                            // 接口实参
                            IHDExamMasterItemsList clsListItem = new IHDExamMasterItemsList();
                            // 按检查号,资源ID,病人ID查询新的检查项目明细表
                            nRetAffectCount = ruleEMIView.GetExamMasterItemList(clsItemQry, ref clsListItem);

                            // 创建Rules类
                            DataDeal.IHDExamInfo.ExamMasterItemsRules ruleEMI = new DataDeal.IHDExamInfo.ExamMasterItemsRules(
                                new DataDeal.IHDExamInfo.ExamMasterItemsDAO(session));
                            // 设置Rules类的检查器
                            ruleEMI.SetValidate(new DataDeal.IHDExamInfo.ExamMasterItemsValidate());

                            // If no detail row matches, the count is 0 and the master update is
                            // rolled back too.
                            if (nRetAffectCount != 0)
                            {
                                // 循环 listItem
                                foreach (IHDExamMasterItems item in clsListItem)
                                {
                                    // 更新新的检查项目明细表
                                    item.dtExamDateTime = clsExamStatusChangedInfo.dtExamDateTime;//检查时间
                                    // Detail rows receive the same time, status and technician as
                                    // the master, so the two stay in step.
                                    item.eResultStatus = clsExamStatusChangedInfo.eResultStatus;//检查状态
                                    item.strTechnician = clsExamStatusChangedInfo.strTechnician;//检查医生

                                    // 更新新的检查项目明细表
                                    nRetAffectCount = ruleEMI.UpdatePatExamMasterItems(item);

                                    // The first detail update that reports 0 rows stops the loop
                                    // and leaves the count at 0, forcing a rollback. Example:
                                    // three matching items and the second update returns 0: the
                                    // third is never touched, and the master and first-item
                                    // changes are undone.
                                    if (nRetAffectCount == 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // When every update succeeds, the last item's update count decides.
                    if (nRetAffectCount > 0)
                    {
                        iReturn = 0;
                    }
                    
                    if (iReturn == 0)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }

                    // Reached only on the normal path.
                    this.StopSW("IHDHL7.HL7.ORMO01SC");
                    return iReturn;
                }
                catch (Exception objExp)
                {
                    this.AddErrorLog(objExp);
                    // Parameter exceptions thrown above reach the caller wrapped here, not as
                    // their own type.
                    throw new Exception(objExp.TargetSite.ToString(), objExp);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        #endregion

        #region 6.ORMO01CA
        /// <summary>
        /// ORMO01CA
        /// 检查异常取消
        /// </summary>
        /// <param name="eSystemClass">枚举类型 系统类型</param>
        /// <param name="strPlacerOrderNumber">字符串 申请单号(检查号)</param>
        /// <returns>int 成功:0 失败:1</returns>
        public int ORMO01CA(IHDEnumSystemClass eSystemClass, string strPlacerOrderNumber)
        {
            // ORMO01CA cancels an exam: it marks the master row ExamCancelled and deletes every
            // detail row of that order number.
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            using (ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    // Success here depends only on finding the master row, as traced below.
                    this.StartSW();
                    int iReturn = 1;
                    int nRetAffectCount = 0;

                    #region 接口参数的合法性检查

                    // 1.strPlacerOrderNumber
                    if (strPlacerOrderNumber == null
                        || strPlacerOrderNumber == string.Empty)
                    {
                        // Unlike the other write methods, this check runs before the system-class
                        // check, so an empty order number throws even for a non-HIS caller.
                        throw new IHDWSInvalidParamExp("strPlacerOrderNumber不能为空");
                    }

                    #endregion

                    // A non-HIS caller with a valid order number changes nothing and gets 1.
                    if (eSystemClass == IHDEnumSystemClass.IHD_EN_HIS)
                    {
                        // 创建Rules类
                        DataDeal.IHDExamInfo.ExamMasterRules ruleEM = new DataDeal.IHDExamInfo.ExamMasterRules(
                            new DataDeal.IHDExamInfo.ExamMasterDAO(session));
                        // 设置Rules类的检查器
                        ruleEM.SetValidate(new DataDeal.IHDExamInfo.ExamMasterValidate());

                        // 接口实参
                        IHDPatExamMaster clsExamMaster = new IHDPatExamMaster();

                        // 按检查号查询新的检查项目主表
                        nRetAffectCount = ruleEM.GetPatExamMaster(strPlacerOrderNumber, ref clsExamMaster);
                        // Neither the master update nor the delete result is assigned to the
                        // count, so success rests on the master lookup alone. Only the exam number
                        // is set on the delete query, so the delete is keyed by order number
                        // without any item or patient filter.
                        if (nRetAffectCount != 0)
                        {
                            // 更新检查项目主表
                            clsExamMaster.eResultStatus = IHDEnumResultStatus.IHD_EN_ExamCancelled;//检查状态

                            // 更新新的检查项目主表
                            ruleEM.UpdatePatExamMaster(clsExamMaster);

                            // 创建Rules类
                            DataDeal.IHDExamInfo.ExamMasterItemsRules ruleEMI = new DataDeal.IHDExamInfo.ExamMasterItemsRules(
                                new DataDeal.IHDExamInfo.ExamMasterItemsDAO(session));
                            // 设置Rules类的检查器
                            ruleEMI.SetValidate(new DataDeal.IHDExamInfo.ExamMasterItemsValidate());

                            // 接口实参
                            IHDExamMasterItemQry clsItemQry = new IHDExamMasterItemQry();
                            // 检查号
                            clsItemQry.strExamNo = strPlacerOrderNumber;

                            // 按检查号删除新的检查项目明细表
                            ruleEMI.DeletePatExamMasterItems(clsItemQry);
                        }
                    }

                    // Example: the order exists, so the update and delete run and the positive
                    // lookup count commits and returns 0, even if no detail rows were deleted. An
                    // unknown order number leaves the count at 0, rolls back and returns 1.
                    if (nRetAffectCount > 0)
                    {
                        iReturn = 0;
                    }
                    
                    if (iReturn == 0)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }

                    // Not reached when an exception is thrown.
                    this.StopSW("IHDHL7.HL7.ORMO01CA");
                    return iReturn;

                }
                catch (Exception objExp)
                {
                    this.AddErrorLog(objExp);
                    throw new Exception(objExp.TargetSite.ToString(), objExp);
                }
                finally
                {
                    // Runs on every exit, including after a parameter exception.
                    session.Disconnect();
                }
            }
        }
        #endregion
    }
}
