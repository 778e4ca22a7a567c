/*
 * Exposes medical-record operations as service methods that each follow one pattern: take a fresh
 * NHibernate session, build rule objects over DAOs bound to that session, call them, and turn the
 * rule result into a status code where 0 means success and 1 means failure. Read methods run
 * without a transaction. Write methods open one and either commit when their steps finish
 * (checking step results where the code does) or roll it back. Each method brackets its work with
 * StartSW and StopSW, logs any exception through AddErrorLog, rethrows it wrapped with the
 * original as inner exception, and disconnects the session in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NHibernate;

using DataDeal;
using IHDCaseHistory = DataDeal.IHDCaseHistory;
using DataDeal.IHDDBUserAgent;
using IHDPatInfo = DataDeal.IHDPatInfo;
using IHDUserAdmin = DataDeal.IHDUserAdmin;
using IHDADT = DataDeal.IHDADT;
using IHDRemindInfo = DataDeal.IHDRemindInfo;

using TALLEREN.DataModel;

namespace TALLEREN.Service
{
    /// <summary>
    /// StartSW, StopSW, AddErrorLog, GetMrFileAbsolutePath and clsWSSoapHeader are used here
    /// without being declared in this class, so they come through IHDWSBase. The class keeps no
    /// fields of its own: every session, rule, DAO and validator is created inside the method that
    /// uses it and dropped when it returns, so calls share nothing through this class.
    /// </summary>
    public class RecordService :
        IHDWSBase,
        TALLEREN.IService.IRecordService 
    {
        /// <summary>
        ///  查询病案
        /// </summary>
        /// <param name="nPageIndex">第几页[IN]</param>
        /// <param name="nPageSize">每页记录数[IN]</param>
        /// <param name="nRecordCount">记录总数[IN]</param>
        /// <param name="nPageCount">总页数[OUT]</param>
        /// <param name="clsPatRecQry">病案查询条件[IN]</param>
        /// <param name="clsListPatRecord">病案列表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int SearchPatRecord(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatRecordQry clsPatRecQry, ref IHDPatRecordList clsListPatRecord)
        {
            // The session is taken before the try so that the finally block can always disconnect
            // it. If GetISession itself throws, no timing, logging or wrapping happens and the
            // caller sees the factory's exception unchanged.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                // StartSW opens a timing bracket that StopSW closes with a label just before the
                // normal return. On the exception path StopSW is never reached, so only successful
                // or rule-reported-failure calls are closed with a label.
                StartSW();
                // Starts pessimistic: the method reports 1 unless the rule call below returns a
                // positive value.
                int nRetVal = 1;

                IHDCaseHistory.IPatRecordListRule clsRule = new IHDCaseHistory.PatRecordListRule(new IHDCaseHistory.PatRecordListDAO(session));
                int nExecRetVal;
                // A page index of 0 selects the unpaged overload, which receives only the query
                // and the output list. In that case nPageSize and nRecordCount are ignored and
                // nPageCount is left exactly as the caller passed it. For example, nPageIndex 0
                // returns every match, while nPageIndex 2 with nPageSize 20 goes to the paged
                // overload below.
                if (0 == nPageIndex)
                {
                    nExecRetVal = clsRule.SearchPatRecord(clsPatRecQry, ref clsListPatRecord);
                }
                else
                {
                    // The paged overload gets the caller's record total as an input and nPageCount
                    // by ref, so the page count comes back from the rule rather than being
                    // computed here.
                    nExecRetVal = clsRule.SearchPatRecord(nPageIndex, nPageSize, nRecordCount, ref nPageCount, clsPatRecQry, ref clsListPatRecord);
                }
                // Only a positive rule result becomes success. A rule returning 15 makes the
                // method return 0, while a rule returning 0 makes it return 1 even though nothing
                // threw.
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                // The label is a fixed string rather than the method name, so renaming the method
                // or class leaves the recorded label unchanged.
                StopSW("IHDInpat.IHDWSRecord.SearchPatRecord");
                return nRetVal;
            }
            catch (Exception ex)
            {
                // Logging happens before rethrowing so that the original exception, with its own
                // type and stack, is recorded even though the caller receives a wrapper.
                AddErrorLog(ex);
                // The wrapper's message is the text of TargetSite, the method in which the
                // original exception was raised, and the original becomes InnerException. Callers
                // therefore always catch a plain Exception. An IHDWSException or
                // CIHDDBInvalidParamExp raised inside any of these methods reaches them only as
                // the inner exception.
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                // Disconnect runs on both the return and the throw paths, releasing the session's
                // connection. The session object is not closed here.
                session.Disconnect();
            }
        }

        /// <summary>
        ///  创建医学影像在线列表
        /// </summary>
        /// <param name="clsListMROnLine">医学影像在线列表[IN]</param>
        /// <returns>成功与否[返回值]</returns>
        public int CreateStudyRecordList(IHDMROnLineList clsListMROnLine)
        {
            // A write method: everything done through this session between BeginTransaction and
            // Commit succeeds or fails as one unit.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    // A DAO bound to the session plus a validator make up the MrOnLineRule. The
                    // same three-object construction is repeated in every method that reads or
                    // writes online-record rows.
                    IHDCaseHistory.IMrOnLineDAO pMrOnLineDAO = new IHDCaseHistory.MrOnLineDAO(session);
                    IHDCaseHistory.IMrOnLineValidater pMrOnLineValidater = new IHDCaseHistory.MrOnLineValidater();
                    IHDCaseHistory.IMrOnLineRule pMrOnLineRule = new IHDCaseHistory.MrOnLineRule(pMrOnLineDAO, pMrOnLineValidater);

                    // Each list item is inserted in turn inside one transaction. If any insert
                    // throws, the catch rolls back the rows already inserted for earlier items. An
                    // empty list commits an empty transaction and still returns 0.
                    foreach (IHDMROnLine clsMROnLine in clsListMROnLine)
                    {
                        pMrOnLineRule.InsertMROnLine(clsMROnLine);
                    }
                    // The insert results are not examined, so success here means only that no
                    // exception was raised. The method returns 0 after any non-throwing run.
                    int nRetVal = 0;
                    tx.Commit();
                    StopSW("IHDInpat.IHDWSRecord.CreateStudyRecordList");
                    return nRetVal;
                }
                catch (Exception ex)
                {
                    // Rollback comes first so that a partially inserted batch is undone before the
                    // error is logged and rethrown.
                    tx.Rollback();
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
        /// 病案入库
        /// </summary>
        /// <param name="clsMROnLine">医学影像在线[IN]</param>
        /// <param name="strDoctorInCharge">主管医师[IN]</param>
        /// <param name="strDeptInCharge">科室编码[IN]</param>
        /// <returns>成功与否[返回值]</returns>
        public int MovePatRecordIn(IHDMROnLine clsMROnLine, string strDoctorInCharge, string strDeptInCharge)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRetVal = 0;
                    // This flag gates every later step. Once a step clears it, the remaining steps
                    // are skipped and the transaction is rolled back with a return of 1 instead of
                    // throwing.
                    Boolean bRequestSucceeded = true;
                    IHDCaseHistory.IMrOnLineDAO pMrOnLineDAO = new IHDCaseHistory.MrOnLineDAO(session);
                    IHDCaseHistory.IMrOnLineValidater pMrOnLineValidater = new IHDCaseHistory.MrOnLineValidater();
                    IHDCaseHistory.IMrOnLineRule pMrOnLineRule = new IHDCaseHistory.MrOnLineRule(pMrOnLineDAO, pMrOnLineValidater);
                    IUsersDAO pUsersDAO = new UsersDAO(session);
                    IUsersValidater pUsersValidater = new UsersValidater();
                    IUsersRule pUsersRule = new UsersRule(pUsersDAO, pUsersValidater);
                    String strDbUser = "";
                    // The doctor argument is resolved through the Users table: GetUserIdByDBUser
                    // fills strDbUser, and that value, not strDoctorInCharge, is then used to
                    // fetch the user's details.
                    int iRv = pUsersRule.GetUserIdByDBUser(strDoctorInCharge, ref strDbUser);
                    if(iRv <= 0)
                    {
                        // A missing user is treated as an error rather than a status-1 result. The
                        // exception is caught below, which rolls back, logs it and rethrows it
                        // wrapped.
                        throw new IHDWSException(strDoctorInCharge + "不存在于Users表");
                    }
                    IHDUserAdmin.SearchListRules pSearchListRules = new IHDUserAdmin.SearchListRules(new IHDUserAdmin.SearchListDAO(session));
                    pSearchListRules.SetValidate(new IHDUserAdmin.SearchListValidate());
                    IHDUserInfo clsUserInfo = new IHDUserInfo();
                    // GetUserInfo fills clsUserInfo for the resolved user. A 0 result marks the
                    // request as failed, so the in-patient and online-record updates below are
                    // skipped.
                    nRetVal = pSearchListRules.GetUserInfo(strDbUser, ref clsUserInfo);
                    if (nRetVal == 0)
                    {
                        bRequestSucceeded = false;
                    }
                    if (bRequestSucceeded)
                    {
                        IHDPatInfo.PatMasterIndexRules pPatMasterIndexRules = new IHDPatInfo.PatMasterIndexRules(new IHDPatInfo.PatMasterIndexDAO(session));
                        pPatMasterIndexRules.SetValidate(new IHDPatInfo.PatMasterIndexValidate());
                        IHDInPatBasicInfo clsInPatBasicInfo = new IHDInPatBasicInfo();
                        IHDInPatQry clsInPatQry = new IHDInPatQry();
                        clsInPatQry.strPatientID = clsMROnLine.strPatientID;
                        // The in-patient record is looked up by patient ID alone. Its visit number
                        // is compared with the online record's visit before anything is changed.
                        nRetVal = pPatMasterIndexRules.GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);
                        // When the lookup returns nothing, or returns a different visit, the
                        // in-patient update is skipped but the flag stays true, so the method
                        // still goes on to update the online record. For example, a stored visit 3
                        // against clsMROnLine.nVisitID 2 skips straight to the UpdateMROnLine
                        // call.
                        if (nRetVal > 0)
                        {
                            if (clsInPatBasicInfo.nVisitID == clsMROnLine.nVisitID)
                            {
                                // The stored doctor in charge is the user's display name from
                                // clsUserInfo, not the ID that was passed in. The department code,
                                // by contrast, comes straight from the parameter. CreatePatRecord
                                // stores the passed doctor value directly instead.
                                clsInPatBasicInfo.strDoctorInCharge = clsUserInfo.strUserName;
                                clsInPatBasicInfo.strDeptInCharge = strDeptInCharge;
                                IHDPatInfo.PatsInHospitalRules pPatsInHospitalRules = new IHDPatInfo.PatsInHospitalRules(new IHDPatInfo.PatsInHospitalDAO(session));
                                pPatsInHospitalRules.SetValidate(new IHDPatInfo.PatsInHospitalValidate());
                                nRetVal = pPatsInHospitalRules.UpdateInPatBasicInfo(clsInPatBasicInfo);
                                if (nRetVal == 0)
                                {
                                    bRequestSucceeded = false;
                                }
                            }
                        }
                    }
                    if (bRequestSucceeded)
                    {
                        // The online record is updated with the doctor argument exactly as passed,
                        // not with the resolved strDbUser or the display name.
                        nRetVal = pMrOnLineRule.UpdateMROnLine(clsMROnLine, strDoctorInCharge);
                        if (nRetVal == 0)
                        {
                            bRequestSucceeded = false;
                        }
                    }
                    // Commit happens only if every step that ran reported success. Any 0 result
                    // along the way leads to a rollback that also undoes an in-patient update
                    // already made in this transaction.
                    if (bRequestSucceeded)
                    {
                        nRetVal = 0;
                        tx.Commit();
                    }
                    else
                    {
                        nRetVal = 1;
                        tx.Rollback();
                    }
                    StopSW("IHDInpat.IHDWSRecord.MovePatRecordIn");
                    return nRetVal;
                }
                catch (Exception ex)
                {
                    tx.Rollback();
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
        /// 病案出库
        /// </summary>
        /// <param name="clsMROnLine">医学影像在线[IN]</param>
        /// <returns>成功与否[返回值]</returns>
        public int MovePatRecordOut(IHDMROnLine clsMROnLine)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    IHDCaseHistory.IMrOnLineDAO pMrOnLineDAO = new IHDCaseHistory.MrOnLineDAO(session);
                    IHDCaseHistory.IMrOnLineValidater pMrOnLineValidater = new IHDCaseHistory.MrOnLineValidater();
                    IHDCaseHistory.IMrOnLineRule pMrOnLineRule = new IHDCaseHistory.MrOnLineRule(pMrOnLineDAO, pMrOnLineValidater);

                    // This is the same UpdateMROnLine call that MovePatRecordIn makes, but with
                    // "*" as the doctor argument. CancelSubmitRecord also writes "*" as the
                    // requesting doctor when no doctor is given.
                    int nRetVal = pMrOnLineRule.UpdateMROnLine(clsMROnLine, "*");
                    // A positive update result commits and returns 0. A zero or negative result
                    // rolls back and returns 1, so an update that matched no row leaves the
                    // database untouched.
                    if (nRetVal > 0)
                    {
                        nRetVal = 0;
                        tx.Commit();
                    }
                    else
                    {
                        nRetVal = 1;
                        tx.Rollback();
                    }
                    StopSW("IHDInpat.IHDWSRecord.MovePatRecordOut");
                    return nRetVal;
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

        /// <summary>
        /// 建档
        /// </summary>
        ///<param name="clsMROnLine">查询言（医学影像在线）[IN]</param>
        ///<param name="clsMRIndex">查询言（病案索引）[IN]</param>
        ///<param name="strDoctorInCharge">主管医师[IN]</param>
        ///<param name="strDeptInCharge">科室编码[IN]</param>
        /// <returns>成功与否[返回值]</returns>
        public int CreatePatRecord(IHDMROnLine clsMROnLine, IHDMRIndex clsMRIndex, string strDoctorInCharge, string strDeptInCharge)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRetVal = 0;
                    Boolean bRequestSucceeded = true;
                    IHDCaseHistory.IMrOnLineDAO pMrOnLineDAO = new IHDCaseHistory.MrOnLineDAO(session);
                    IHDCaseHistory.IMrOnLineValidater pMrOnLineValidater = new IHDCaseHistory.MrOnLineValidater();
                    IHDCaseHistory.IMrOnLineRule pMrOnLineRule = new IHDCaseHistory.MrOnLineRule(pMrOnLineDAO, pMrOnLineValidater);
                    IHDPatInfo.PatMasterIndexRules pPatMasterIndexRules = new IHDPatInfo.PatMasterIndexRules(new IHDPatInfo.PatMasterIndexDAO(session));
                    pPatMasterIndexRules.SetValidate(new IHDPatInfo.PatMasterIndexValidate());
                    IHDInPatBasicInfo clsInPatBasicInfo = new IHDInPatBasicInfo();
                    IHDInPatQry clsInPatQry = new IHDInPatQry();
                    clsInPatQry.strPatientID = clsMROnLine.strPatientID;
                    // The in-patient record found by patient ID is the base for both updates
                    // below. If the lookup returns 0, nothing is written and the method rolls back
                    // with 1.
                    nRetVal = pPatMasterIndexRules.GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);
                    if (nRetVal == 0)
                    {
                        bRequestSucceeded = false;
                    }
                    if (bRequestSucceeded)
                    {
                        // Unlike MovePatRecordIn, the doctor and department values passed in are
                        // written as they are, with no lookup in the Users table.
                        clsInPatBasicInfo.strDoctorInCharge = strDoctorInCharge;
                        clsInPatBasicInfo.strDeptInCharge = strDeptInCharge;
                        IHDPatInfo.PatsInHospitalRules pPatsInHospitalRules = new IHDPatInfo.PatsInHospitalRules(new IHDPatInfo.PatsInHospitalDAO(session));
                        pPatsInHospitalRules.SetValidate(new IHDPatInfo.PatsInHospitalValidate());
                        nRetVal = pPatsInHospitalRules.UpdateInPatBasicInfo(clsInPatBasicInfo);
                        if (nRetVal == 0)
                        {
                            bRequestSucceeded = false;
                        }
                        // The transfer update runs even when the hospital update above returned 0.
                        // Either zero result clears the flag, and the commit decision below then
                        // rolls both back together.
                        IHDADT.TransferRules pTransferRules = new IHDADT.TransferRules(new IHDADT.TransferDAO(session));
                        pTransferRules.SetValidate(new IHDADT.TransferValidate());
                        // The transfer row is keyed by the patient and visit of the looked-up
                        // in-patient record, not by the visit carried in clsMROnLine.
                        nRetVal = pTransferRules.UpdateTransfer(clsInPatBasicInfo.strPatientID, clsInPatBasicInfo.nVisitID, strDoctorInCharge, strDeptInCharge);
                        if (nRetVal == 0)
                        {
                            bRequestSucceeded = false;
                        }
                    }
                    if (bRequestSucceeded)
                    {
                        // The online-record and record-index inserts happen only after both
                        // updates succeeded. Their return values are not checked, so only an
                        // exception from either one stops the commit.
                        pMrOnLineRule.InsertMROnLine(clsMROnLine);
                        IHDCaseHistory.IMrIndexRule pMrIndexRule = new IHDCaseHistory.MrIndexRule(new IHDCaseHistory.MrIndexDAO(session), new IHDCaseHistory.MrIndexValidater());
                        pMrIndexRule.InsertMrIndex(clsMRIndex);
                        nRetVal = 0;
                        tx.Commit();
                    }
                    else
                    {
                        nRetVal = 1;
                        tx.Rollback();
                    }
                    StopSW("IHDInpat.IHDWSRecord.CreatePatRecord");
                    return nRetVal;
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

        /// <summary>
        /// 检索当天新入院患者
        /// </summary>
        /// <param name="clsNewInPatsQry">检索申请</param>
        /// <param name="clsListInPatBasicInfo">新入院患者信息列表</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetNewInPats(
            IHDNewInPatsQry clsNewInPatsQry,
            ref IHDInPatBasicInfoList clsListInPatBasicInfo
            )
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                // This rule takes only a DAO; no validator is attached before the query.
                IHDCaseHistory.INewInPatsListRule clsRule = new IHDCaseHistory.NewInPatsListRule(new IHDCaseHistory.NewInPatsListDAO(session));
                // The rule fills the caller's ref list. Its positive result is what turns into the
                // 0 return.
                int nExecRetVal = clsRule.GetNewInPats(clsNewInPatsQry, ref clsListInPatBasicInfo);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.GetNewInPats");
                return nRetVal;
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
        /// 获取申请建档的患者基本信息列表
        /// </summary>
        /// <param name="clsStudyMRQry">科室医师查询条件[IN]</param>
        /// <param name="clsListBasicMRInfo">科室医师信息列表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetStudyMR(
            IHDStudyMRQry clsStudyMRQry,
            ref IHDBasicMRInfoList clsListBasicMRInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                // A single rule call fills the basic-information list for record-creation requests
                // that match the query.
                IHDCaseHistory.IStudyMRListRule clsRule = new IHDCaseHistory.StudyMRListRule(new IHDCaseHistory.StudyMRListDAO(session));
                int nExecRetVal = clsRule.GetStudyMR(clsStudyMRQry, ref clsListBasicMRInfo);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.GetStudyMR");
                return nRetVal;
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
        /// 出院病历归档
        /// </summary>
        /// <param name="clsTransferringMRQry">出院病历归档查询条件[IN]</param>
        /// <param name="clsListMRInfo">出院病历归档列表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetTransferringMR(
            IHDTransferringMRQry clsTransferringMRQry,
            ref IHDMRInfoList clsListMRInfo
            )
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                // The transferring-record rule fills clsListMRInfo. The same list type is also
                // filled by GetInHospitalPatMR from a different rule.
                IHDCaseHistory.ITransferringMRListRule clsRule = new IHDCaseHistory.TransferringMRListRule(new IHDCaseHistory.TransferringMRListDAO(session));
                int nExecRetVal = clsRule.GetTransferringMR(clsTransferringMRQry, ref clsListMRInfo);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.GetTransferringMR");
                return nRetVal;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                // Unlike its neighbours, this wrapper takes the original exception's message text
                // instead of its TargetSite, so callers see the underlying message directly on the
                // outer exception.
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 未归档病历-在院病历
        /// </summary>
        /// <param name="clsInHospitalMRQry">在院病历查询条件[IN]</param>
        /// <param name="clsListMRInfo">在院病历列表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetInHospitalPatMR(
            IHDInHospitalMRQry clsInHospitalMRQry,
            ref IHDMRInfoList clsListMRInfo
            )
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                // The in-hospital rule fills the same IHDMRInfoList type as GetTransferringMR, so
                // callers can treat both results alike.
                IHDCaseHistory.IInHospitalPatMRListRule clsRule = new IHDCaseHistory.InHospitalPatMRListRule(new IHDCaseHistory.InHospitalPatMRListDAO(session));
                int nExecRetVal = clsRule.GetInHospitalPatMR(clsInHospitalMRQry, ref clsListMRInfo);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.GetInHospitalPatMR");
                return nRetVal;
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
        /// 出院但未归档病历
        /// </summary>
        /// <param name="strRequestDoctorID">申请用户[IN]</param>
        /// <param name="clsListDischargedMR">列表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetDischargedPatMR(
            string strRequestDoctorID, 
            ref IHDDischargedMRlist clsListDischargedMR)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                // PatMRReportRule serves both this query and GetUnArrangedInHospitalPatMR. Each is
                // keyed only by the requesting doctor's ID.
                IHDCaseHistory.IPatMRReportRule clsRule = new IHDCaseHistory.PatMRReportRule(new IHDCaseHistory.PatMRReportDAO(session));
                int nExecRetVal = clsRule.GetDischargedPatMR(strRequestDoctorID, ref clsListDischargedMR);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.GetDischargedPatMR");
                return nRetVal;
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
        /// 未归档病历-在院病历-未归档
        /// </summary>
        /// <param name="strRequestDoctorID">申请用户[IN]</param>
        /// <param name="clsListUnArrangedInHospitalPatMR">在院未归档病历[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetUnArrangedInHospitalPatMR(
            string strRequestDoctorID,
            ref IHDUnArrangedInHospitalPatMRList clsListUnArrangedInHospitalPatMR)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                // The same report rule as GetDischargedPatMR, here asked for in-hospital records
                // instead of discharged ones.
                IHDCaseHistory.IPatMRReportRule clsRule = new IHDCaseHistory.PatMRReportRule(new IHDCaseHistory.PatMRReportDAO(session));
                int nExecRetVal = clsRule.GetUnArrangedInHospitalPatMR(strRequestDoctorID, ref clsListUnArrangedInHospitalPatMR);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.GetUnArrangedInHospitalPatMR");
                return nRetVal;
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
        /// 获取病人病历在线状态列表
        /// </summary>
        /// <param name="clsMROnLineQry">病人病历在线状态查询条件[IN]</param>
        /// <param name="clsListMROnLine">病人病历在线状态列表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetMROnLineStatus(
            IHDMROnLineQry clsMROnLineQry,
            ref IHDMROnLineList clsListMROnLine)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                // The same MrOnLineRule the write methods use, called here only to read status. No
                // transaction is opened because nothing is written.
                IHDCaseHistory.IMrOnLineRule clsRule = new IHDCaseHistory.MrOnLineRule(new IHDCaseHistory.MrOnLineDAO(session), new IHDCaseHistory.MrOnLineValidater());
                int nExecRetVal = clsRule.GetMROnLineStatus(clsMROnLineQry, ref clsListMROnLine);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.GetMROnLineStatus");
                return nRetVal;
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
        /// 查询病案数
        /// </summary>
        /// <param name="clsPatRecQry">查询条件</param>
        /// <param name="nCount">记录数</param>
        /// <returns>成功与否[返回值]</returns>
        public int SearchPatRecordCount(
            IHDPatRecordQry clsPatRecQry,
            ref int nCount)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                IHDCaseHistory.IPatRecordListRule clsRule = new IHDCaseHistory.PatRecordListRule(new IHDCaseHistory.PatRecordListDAO(session));
                // The count comes back through nCount. The return code reflects only whether the
                // rule's own result was positive.
                int nExecRetVal = clsRule.SearchPatRecordCount(clsPatRecQry, ref nCount);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.SearchPatRecordCount");
                return nRetVal;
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
        /// 获取病历文件目录信息
        /// </summary>
        /// <param name="clsMrFileIndexQry">查询条件[IN]</param>
        /// <param name="clsListMrFileIndex">病历文件目录列表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetMrFileIndexInfo(
            IHDMrFileIndexQry clsMrFileIndexQry,
            ref IHDMrFileIndexList clsListMrFileIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                IHDCaseHistory.IMrFileIndexInfoListRule clsRule = new IHDCaseHistory.MrFileIndexInfoListRule(new IHDCaseHistory.MrFileIndexInfoListDAO(session));
                // The rule fills a database-layer list that is then translated item by item into
                // the caller's list, so the caller never receives IHDDBMrFileIndex objects.
                IHDDBMrFileIndexList clsListDBMrFileIndex = new IHDDBMrFileIndexList();
                int nExecRetVal = clsRule.GetMrFileIndexInfo(clsMrFileIndexQry, ref clsListDBMrFileIndex);

                // Fields are copied one to one, except strAbsolutePath, which
                // GetMrFileAbsolutePath derives from each database record. A new field added to
                // the record types has to be copied here by hand to reach callers.
                foreach (IHDDBMrFileIndex clsDBMrFileIndex in clsListDBMrFileIndex)
                {
                    IHDMrFileIndex clsMrFileIndex = new IHDMrFileIndex();
                    clsMrFileIndex.dtCreateDateTime = clsDBMrFileIndex.dtCreateDateTime;
                    clsMrFileIndex.dtLastModifyDateTime = clsDBMrFileIndex.dtLastModifyDateTime;
                    clsMrFileIndex.nFileNo = clsDBMrFileIndex.nFileNo;
                    clsMrFileIndex.nVisitId = clsDBMrFileIndex.nVisitId;
                    clsMrFileIndex.strCreatorId = clsDBMrFileIndex.strCreatorId;
                    clsMrFileIndex.strCreatorName = clsDBMrFileIndex.strCreatorName;
                    clsMrFileIndex.strPatientId = clsDBMrFileIndex.strPatientId;
                    clsMrFileIndex.strTopic = clsDBMrFileIndex.strTopic;
                    clsMrFileIndex.strAbsolutePath = GetMrFileAbsolutePath(clsDBMrFileIndex);
                    // Items are appended without clearing the caller's list first, so anything
                    // already in clsListMrFileIndex stays ahead of the new entries. A null list
                    // makes Add throw, which the catch wraps.
                    clsListMrFileIndex.Add(clsMrFileIndex);
                }

                // The copy loop runs before the result is checked, so any records the rule
                // produced reach the caller even when the method returns 1.
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.GetMrFileIndexInfo");
                return nRetVal;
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
        /// 获取病人病历状态
        /// </summary>
        /// <param name="eMRIndexStatus">病人病历状态[OUT]</param>
        /// <param name="strPatientID">病人身份标识[IN]</param>
        /// <param name="nVisitID">就诊标识[IN]</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetMRIndexStatus(
            String strPatientID,
            int nVisitID,
            ref IHDEnumMRIndexStatus? eMRIndexStatus
            )
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                IHDCaseHistory.IMrIndexRule clsRule = new IHDCaseHistory.MrIndexRule(new IHDCaseHistory.MrIndexDAO(session), new IHDCaseHistory.MrIndexValidater());
                // The status is a nullable enum passed by ref. This method neither initializes nor
                // inspects it and passes the caller's value straight to the rule.
                int nExecRetVal = clsRule.GetMRIndexStatus(strPatientID, nVisitID, ref eMRIndexStatus);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.GetMRIndexStatus");
                return nRetVal;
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
        /// 提交病历
        /// </summary>
        /// <param name="strPatientId">病人标识[IN]</param>
        /// <param name="nVisitId">就诊标识[IN]</param>
        /// <param name="strRequestDoctorId">申请医生[IN]</param>
        /// <returns>成功与否[返回值]</returns>
        public int SubmitRecord(
            string strPatientId,
            int nVisitId,
            string strRequestDoctorId)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    IHDCaseHistory.IMrOnLineRule clsRule = new IHDCaseHistory.MrOnLineRule(new IHDCaseHistory.MrOnLineDAO(session), new IHDCaseHistory.MrOnLineValidater());
                    // The online row for this patient, visit and doctor is deleted before the
                    // index status changes. The delete result is ignored, but because both steps
                    // share the transaction, a failed status update also undoes the delete.
                    clsRule.DeleteMROnLine(strPatientId, nVisitId, strRequestDoctorId);
                    IHDCaseHistory.IMrIndexRule clsMrIndexRule = new IHDCaseHistory.MrIndexRule(new IHDCaseHistory.MrIndexDAO(session), new IHDCaseHistory.MrIndexValidater());
                    int nRetVal = clsMrIndexRule.UpdateMRIndexStatus(strPatientId, nVisitId, strRequestDoctorId, IHDEnumMRIndexStatus.Index_Submited);
                    //事务成功与否
                    Boolean bRequestSucceeded = true;
                    // Only the status update decides the outcome. For example, an update returning
                    // 0 because no index row matched rolls back the delete and returns 1.
                    if (0 == nRetVal)
                    {
                        bRequestSucceeded = false;
                    }
                    if (bRequestSucceeded)
                    {
                        nRetVal = 0;
                        tx.Commit();
                    }
                    else
                    {
                        nRetVal = 1;
                        tx.Rollback();
                    }
                    StopSW("IHDInpat.IHDWSRecord.SubmitRecord");
                    return nRetVal;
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

        /// <summary>
        /// 查询病历提交情况
        /// </summary>
        /// <param name="clsSubmitRecordQry">病案查询条件[IN]</param>
        /// <param name="clsListSubmitRecord">病案列表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int SearchSubmitRecord(
            IHDSubmitRecordQry clsSubmitRecordQry,
            ref IHDSubmitRecordList clsListSubmitRecord
            )
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                // The submit-record rule needs its validator attached through SetValidate before
                // the search is called.
                IHDCaseHistory.IHDSubmitRecordListRule clsRule = new IHDCaseHistory.IHDSubmitRecordListRule(new IHDCaseHistory.IHDSubmitRecordListDAO(session));
                clsRule.SetValidate(new IHDCaseHistory.IHDSubmitRecordListValidater());
                int nExecRetVal = clsRule.SearchSubmitRecord(clsSubmitRecordQry, ref clsListSubmitRecord);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.SearchSubmitRecord");
                return nRetVal;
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
        /// 撤消归档病历申请
        /// </summary>
        /// <param name="strPatientId">病人标识[IN]</param>
        /// <param name="nVisitId">就诊标识[IN]</param>
        /// <param name="strRequestDoctorId">申请医生[IN]</param>
        /// <param name="dtRequestDateTime">申请日期[IN]</param>
        /// <returns>成功与否[返回值]</returns>
        public int CancelSubmitRecord(
            string strPatientId,
            int nVisitId,
            string strRequestDoctorId,
            DateTime dtRequestDateTime)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            // Clear empties the session's first-level cache before the transaction begins.
            // Entities that an earlier use of the same session left loaded therefore cannot be
            // served in place of fresh reads here.
            session.Clear();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    //更新病案索引
                    IHDCaseHistory.IMrIndexRule clsMrIndexRule = new IHDCaseHistory.MrIndexRule(new IHDCaseHistory.MrIndexDAO(session), new IHDCaseHistory.MrIndexValidater());
                    // The existing index row is reset to Index_Normal with an empty doctor. A
                    // result of 0, meaning no row was updated, falls through to inserting a fresh
                    // index row with the same status.
                    int nRetVal = clsMrIndexRule.UpdateMRIndexStatus(strPatientId, nVisitId, "", IHDEnumMRIndexStatus.Index_Normal);
                    if (0 == nRetVal)
                    {
                        //插入病案索引
                        IHDMRIndex clsMrIndex = new IHDMRIndex();
                        clsMrIndex.strPatientID = strPatientId;
                        clsMrIndex.nVistiID = nVisitId;
                        // The index status value is cast into the record-status enum, so the two
                        // enums must agree on the underlying number behind Index_Normal.
                        clsMrIndex.eMRStatus = (IHDEnumMRStatus)IHDEnumMRIndexStatus.Index_Normal;
                        // The request time given by the caller doubles as the index row's
                        // last-access time and, below, as the online row's request time and the
                        // cancel date.
                        clsMrIndex.dtLastAccessDateTime = dtRequestDateTime;
                        clsMrIndex.strSubmitDoctorID = strRequestDoctorId;
                        clsMrIndexRule.InsertMrIndex(clsMrIndex);
                    }
                    //插入医学影像在线
                    IHDMROnLine clsMrOnLine = new IHDMROnLine();
                    clsMrOnLine.dtRequestDateTime = dtRequestDateTime;
                    clsMrOnLine.nVisitID = nVisitId;
                    clsMrOnLine.strPatientID = strPatientId;
                    // A null or empty doctor ID produces an Inpatient online row with "*" as the
                    // doctor. Any other value produces a Temporary row owned by that doctor.
                    if (null == strRequestDoctorId || String.Empty == strRequestDoctorId)
                    {
                        clsMrOnLine.eStatus = IHDEnumMROnLineStatus.Inpatient;
                        clsMrOnLine.strRequestDoctorID = "*";
                    }
                    else
                    {
                        clsMrOnLine.eStatus = IHDEnumMROnLineStatus.Temporary;
                        clsMrOnLine.strRequestDoctorID = strRequestDoctorId;
                    }
                    IHDCaseHistory.IMrOnLineRule pMrOnLineRule = new IHDCaseHistory.MrOnLineRule(new IHDCaseHistory.MrOnLineDAO(session), new IHDCaseHistory.MrOnLineValidater());
                    pMrOnLineRule.InsertMROnLine(clsMrOnLine);
                    //插入撤消记录
                    IHDCaseHistory.CancelSubmitMrRecRules clsCancelSubmitMrRecRules = new IHDCaseHistory.CancelSubmitMrRecRules(new IHDCaseHistory.CancelSubmitMrRecDAO(session));
                    clsCancelSubmitMrRecRules.SetValidate(new IHDCaseHistory.CancelSubmitMrRecValidate());
                    IHDPatInfo.PatMasterIndexRules pPatMasterIndexRules = new IHDPatInfo.PatMasterIndexRules(new IHDPatInfo.PatMasterIndexDAO(session));
                    pPatMasterIndexRules.SetValidate(new IHDPatInfo.PatMasterIndexValidate());
                    IHDPatBasicQry clsPatBasicQry = new IHDPatBasicQry();
                    IHDPatBasicInfoList clsListPatBasicInfo = new IHDPatBasicInfoList();
                    clsPatBasicQry.strPatientId = strPatientId;
                    // The lookup result is not checked. If no patient matches, the name,
                    // in-patient number and visit date of the cancel record are simply left unset.
                    pPatMasterIndexRules.GetPatBasicInfo(clsPatBasicQry, ref clsListPatBasicInfo);

                    IHDUserAdmin.SearchListRules pSearchListRules = new IHDUserAdmin.SearchListRules(new IHDUserAdmin.SearchListDAO(session));
                    pSearchListRules.SetValidate(new IHDUserAdmin.SearchListValidate());
                    IHDUserInfo clsUserInfo = new IHDUserInfo();
                    // Without a requesting doctor, clsUserInfo stays as newly constructed, and the
                    // department and doctor fields below are read from that empty object.
                    if (!String.IsNullOrEmpty(strRequestDoctorId))
                    {
                        pSearchListRules.GetUserInfoByDBUser(strRequestDoctorId, ref clsUserInfo);//获取申请医生的基本信息
                    }

                    IHDCancelSubmitMrRecList clsCancelSubmitMrRecList = new IHDCancelSubmitMrRecList();
                    IHDCancelSubmitMrRec clsCancelSubmitMrRec = new IHDCancelSubmitMrRec();
                    // The serial number is fetched inside the same transaction as the save that
                    // uses it.
                    clsCancelSubmitMrRec.nSerialNo = clsCancelSubmitMrRecRules.FetchNewCancelSubmitMrRecNo();
                    clsCancelSubmitMrRec.strPatientId = strPatientId;
                    clsCancelSubmitMrRec.nVisitId = nVisitId;
                    if (null != clsListPatBasicInfo && 0 < clsListPatBasicInfo.Count)
                    {
                        // With patient data present, the visit date is set to default(DateTime),
                        // that is DateTime.MinValue, and not to a date taken from the patient
                        // record.
                        clsCancelSubmitMrRec.dtVisitDate = default(DateTime);
                        clsCancelSubmitMrRec.strInpNo = clsListPatBasicInfo[0].strInpNo;
                        clsCancelSubmitMrRec.strPatientName = clsListPatBasicInfo[0].strName;
                    }
                    clsCancelSubmitMrRec.bIsClinicVisit = false;
                    // The submitting department and doctor name come from the requesting doctor's
                    // user info. They must be copied before clsUserInfo is refilled two steps
                    // below.
                    clsCancelSubmitMrRec.strSubmitDeptCode = clsUserInfo.clsRoleOfUserInfo.strDeptCode;
                    clsCancelSubmitMrRec.strSubmitDept = clsUserInfo.clsRoleOfUserInfo.strDeptName;
                    clsCancelSubmitMrRec.strSubmitDoctorId = strRequestDoctorId;
                    clsCancelSubmitMrRec.strSubmitDoctor = clsUserInfo.strUserName;
                    clsCancelSubmitMrRec.dtCancelSubmitDate = dtRequestDateTime;
                    // clsUserInfo is reused and overwritten with the calling user identified by
                    // the SOAP header. That is why strOperator receives the caller's name while
                    // the submit fields above keep the doctor's details.
                    pSearchListRules.GetUserInfo(clsWSSoapHeader.strUserID, ref clsUserInfo);
                    clsCancelSubmitMrRec.strOperator = clsUserInfo.strUserName;
                    clsCancelSubmitMrRecList.Add(clsCancelSubmitMrRec);
                    // A one-item list is saved. Together with the index and online-row writes
                    // above, it commits or rolls back as a single unit.
                    clsCancelSubmitMrRecRules.SaveCancelSubmitMrRec(clsCancelSubmitMrRecList);
                    //事务成功
                    nRetVal = 0;
                    tx.Commit();
                    StopSW("IHDInpat.IHDWSRecord.CancelSubmitRecord");
                    return nRetVal;
                }
                catch (Exception ex)
                {
                    // Rollback undoes the index update or insert, the online row and any cancel
                    // record already written, so a failure leaves none of them behind.
                    tx.Rollback();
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
        /// 获取撤消病历申请信息
        /// </summary>
        /// <param name="clsCancelSubmitMrRecQry">查询条件[IN]</param>
        /// <param name="clsListCancelSubmitMrRec">撤消病历申请信息列表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int SearchCancelSubmitMrRec(
            IHDCancelSubmitMrRecQry clsCancelSubmitMrRecQry, 
            ref IHDCancelSubmitMrRecList clsListCancelSubmitMrRec)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                // The cancel-record rule gets its validator through SetValidate, the same setup
                // CancelSubmitRecord uses before saving.
                IHDCaseHistory.CancelSubmitMrRecRules clsRule = new IHDCaseHistory.CancelSubmitMrRecRules(new IHDCaseHistory.CancelSubmitMrRecDAO(session));
                clsRule.SetValidate(new IHDCaseHistory.CancelSubmitMrRecValidate());
                int nExecRetVal = clsRule.SearchCancelSubmitMrRec(clsCancelSubmitMrRecQry, ref clsListCancelSubmitMrRec);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.SearchCancelSubmitMrRec");
                return nRetVal;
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
        /// 查询病历提交情况数
        /// </summary>
        /// <param name="clsSubmitRecordQry">病案查询条件[IN]</param>
        /// <param name="nCount">病历提交情况数[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int SearchSubmitRecordCount(
            IHDSubmitRecordQry clsSubmitRecordQry,
            ref int nCount)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                IHDCaseHistory.IHDSubmitRecordListRule clsRule = new IHDCaseHistory.IHDSubmitRecordListRule(new IHDCaseHistory.IHDSubmitRecordListDAO(session));
                clsRule.SetValidate(new IHDCaseHistory.IHDSubmitRecordListValidater());
                // The same rule and validator as SearchSubmitRecord, asked for a count instead of
                // a list.
                int nExecRetVal = clsRule.SearchSubmitRecordCount(clsSubmitRecordQry, ref nCount);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.SearchSubmitRecordCount");
                return nRetVal;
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
        /// 查询病案质量检查反馈信息
        /// </summary>
        /// <param name="clsListPatientQry">检索条件[IN]</param>
        /// <param name="clsListMedicalQCMSG">病案质量检查反馈信息列表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetMedicalQCMSG(
            IHDPatientQryList clsListPatientQry, 
            ref IHDMedicalQCMSGExpList clsListMedicalQCMSG)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                IHDCaseHistory.IHDMedicalQCMSGExpListRule clsRule = new IHDCaseHistory.IHDMedicalQCMSGExpListRule(new IHDCaseHistory.IHDMedicalQCMSGExpListDAO(session));
                clsRule.SetValidate(new IHDCaseHistory.IHDMedicalQCMSGExpListValidater());
                int nExecRetVal;
                // An empty query list never reaches the rule. The output list is cleared and
                // nExecRetVal stays 0, so an empty query returns 1 with an empty list. A null
                // query list throws on Count, and the catch wraps it.
                if (clsListPatientQry.Count > 0)
                {
                    nExecRetVal = clsRule.GetMedicalQCMSG(clsListPatientQry, ref clsListMedicalQCMSG);
                }
                else
                {
                    if (null == clsListMedicalQCMSG)
                    {
                        // Only in the empty-query branch is a null output list rejected here. In
                        // the other branch any such check is left to the rule.
                        throw new CIHDDBInvalidParamExp("clsListMedicalQCMSG");
                    }
                    nExecRetVal = 0;
                    clsListMedicalQCMSG.Clear();
                }
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.GetMedicalQCMSG");
                return nRetVal;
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
        /// 修改病案质量检查反馈信息
        /// </summary>
        /// <param name="clsMedicalQCMSG">病案质量检查反馈信息[IN]</param>
        /// <returns>成功与否[返回值]</returns>
        public int UpdateMedicalQCMSG(IHDMedicalQCMSG clsMedicalQCMSG)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRetVal = 1;
                    IHDCaseHistory.IMedicalQcMsgRule clsRule = new IHDCaseHistory.MedicalQcMsgRule(new IHDCaseHistory.MedicalQcMsgDAO(session), new IHDCaseHistory.MedicalQcMsgValidater());
                    // The message status is forced to 1 on the passed-in object before the update,
                    // whatever value the caller supplied.
                    clsMedicalQCMSG.nMSGStatus = 1;
                    nRetVal = clsRule.UpdateMedicalQCMSG(clsMedicalQCMSG);
                    // A positive update result commits and returns 0. A zero or negative result
                    // rolls back and returns 1, so a message that matched no row changes nothing.
                    if (0 < nRetVal)
                    {
                        nRetVal = 0;
                        tx.Commit();
                    }
                    else
                    {
                        nRetVal = 1;
                        tx.Rollback();
                    }
                    StopSW("IHDInpat.IHDWSRecord.UpdateMedicalQCMSG");
                    return nRetVal;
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

        /// <summary>
        /// 确认病案质量检查反馈信息
        /// </summary>
        /// <param name="clsMedicalQCMSG">病案质量检查反馈信息[IN]</param>
        /// <returns>成功与否[返回值]</returns>
        public int ConfirmMedicalQCMSG(IHDMedicalQCMSG clsMedicalQCMSG, IHDDeleteRemind clsDeleteRemind)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            // Clear drops any entities cached in the session before this transaction, the same
            // preparation CancelSubmitRecord performs.
            session.Clear();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRetVal = 1;
                    IHDCaseHistory.IMedicalQcMsgRule clsMedicalQcMsgRule = new IHDCaseHistory.MedicalQcMsgRule(new IHDCaseHistory.MedicalQcMsgDAO(session), new IHDCaseHistory.MedicalQcMsgValidater());
                    // The message is set to the same status 1 that UpdateMedicalQCMSG writes.
                    clsMedicalQCMSG.nMSGStatus = 1;
                    int nExecRetVal = clsMedicalQcMsgRule.UpdateMedicalQCMSG(clsMedicalQCMSG);
                    // The remind entry is deleted only after the message update has matched at
                    // least one row. Both writes commit together.
                    if (0 < nExecRetVal)
                    {
                        IHDRemindInfo.RemindRules clsRemindRule = new IHDRemindInfo.RemindRules(new IHDRemindInfo.RemindDAO(session));
                        clsRemindRule.SetValidate(new IHDRemindInfo.RemindValidate());
                        // The delete result is not checked. Only an exception from DeleteRemind
                        // prevents the commit.
                        clsRemindRule.DeleteRemind(clsDeleteRemind);

                        nRetVal = 0;
                        tx.Commit();
                    }
                    else
                    {
                        // Unlike UpdateMedicalQCMSG, a message with no matching row raises an
                        // exception instead of returning 1. The catch rolls back, logs it and
                        // rethrows it wrapped, and the inner message lists the patient, visit,
                        // message code and issue time that were sought.
                        throw new IHDWSException(
                            string.Format("更新以下病案质量反馈信息时未发现数据:"+
                                          "\nPatientID:{0}\nVisitID:{1}\nQCMSGCode:{2}\nIssuedDateTime:{3}",
                                          clsMedicalQCMSG.strPatientId,
                                          clsMedicalQCMSG.nVisitId,
                                          clsMedicalQCMSG.strQCMSGCode,
                                          clsMedicalQCMSG.dtIssuedDateTime));
                    }
                    StopSW("IHDInpat.IHDWSRecord.ConfirmMedicalQCMSG");
                    return nRetVal;
                }
                catch (Exception ex)
                {
                    tx.Rollback();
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
        /// 获取多个患者病历信息
        /// </summary>
        /// <param name="clsListPatientAndVisitId">患者和就诊标识列表[IN]</param>
        /// <param name="clsListPatientAndMRInfo">患者信息和病历信息列表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetPatMRInfo(
            IHDPatientAndVisitIdList clsListPatientAndVisitId,
            ref IHDPatientAndMRInfoList clsListPatientAndMRInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                // Both rules are created once and reused for every list item. PatsInHospitalRules
                // gets no validator here, unlike the places where it performs updates.
                IHDCaseHistory.IMrIndexRule clsMrIndexInfoRule = new IHDCaseHistory.MrIndexRule(new IHDCaseHistory.MrIndexDAO(session), new IHDCaseHistory.MrIndexValidater());
                IHDPatInfo.PatsInHospitalRules pPatsInHospitalRules = new IHDPatInfo.PatsInHospitalRules(new IHDPatInfo.PatsInHospitalDAO(session));

                // Items are checked and answered one at a time. An invalid item throws mid-loop,
                // and entries already appended for earlier items remain in the caller's list.
                foreach (IHDPatientAndVisitId info in clsListPatientAndVisitId)
                {
                    if (null == info.strPatientId || info.strPatientId == string.Empty)
                    {
                        throw new CIHDDBInvalidParamExp("info.strPatientId");
                    }
                    // The visit ID is nullable, and a null value is rejected before .Value is read
                    // below.
                    if (null == info.nVisitId)
                    {
                        throw new CIHDDBInvalidParamExp("info.nVisitId");
                    }

                    int nPatCount = 0;
                    IHDEnumMRIndexStatus? eMRIndexStatus = null;
                    //查询病人是否在院
                    pPatsInHospitalRules.GetPatCount(info.strPatientId, info.nVisitId.Value, ref nPatCount);

                    //查询病历状态
                    clsMrIndexInfoRule.GetMRIndexStatus(info.strPatientId, info.nVisitId.Value, ref eMRIndexStatus);
                    IHDPatientAndMRInfo clsPatientAndMRInfo = new IHDPatientAndMRInfo();
                    if (0 == nPatCount)
                        clsPatientAndMRInfo.bInhosptail = false;
                    else
                        clsPatientAndMRInfo.bInhosptail = true;
                    clsPatientAndMRInfo.eMRStatus = eMRIndexStatus;
                    clsPatientAndMRInfo.nVisitId = info.nVisitId.Value;
                    clsPatientAndMRInfo.strPatientId = info.strPatientId;

                    clsListPatientAndMRInfo.Add(clsPatientAndMRInfo);
                }

                // Success is unconditional once the loop finishes, so an empty input list returns
                // 0 with nothing added.
                nRetVal = 0;
                StopSW("IHDInpat.IHDWSRecord.GetPatMRInfo");
                return nRetVal;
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
        /// 传染病报卡
        /// </summary>
        /// <param name="strPatientID">病人标识[IN]</param>
        /// <param name="nVisitId">就诊标识[IN]</param>
        /// <param name="clsLisInfectDiagRepInfo">传染病诊断报告信息表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetInfectDiagRepInfo(string strPatientID, int nVisitId, ref IHDInfectDiagRepInfoList clsLisInfectDiagRepInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;
                // This rule takes its validator through the constructor, as MrOnLineRule does,
                // rather than through SetValidate.
                IHDCaseHistory.IInfectDiagReportRule pInfectDiagReportRule = new IHDCaseHistory.InfectDiagReportRule(new IHDCaseHistory.InfectDiagReportDAO(session), new IHDCaseHistory.InfectDiagReportValidater());

                int nExecRetVal = pInfectDiagReportRule.GetInfectDiagRepInfo(strPatientID, nVisitId, ref clsLisInfectDiagRepInfo);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.SearchSubmitRecord");
                return nRetVal;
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
        /// 获取科室工作量
        /// </summary>
        /// <param name="clsDeptCostsQry">科室工作量条件[IN]</param>
        /// <param name="clsListDeptCosts">科室工作量列表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetDeptCosts(IHDDeptCostsQry clsDeptCostsQry, ref IHDDeptCostsList clsListDeptCosts)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;
                // The department-costs rule gets its validator through SetValidate before the
                // query runs.
                IHDCaseHistory.IHDDeptCostsListRule pIHDDeptCostsListRule = new IHDCaseHistory.IHDDeptCostsListRule(new IHDCaseHistory.IHDDeptCostsListDAO(session));
                pIHDDeptCostsListRule.SetValidate(new IHDCaseHistory.IHDDeptCostsListValidater());
                int nExecRetVal = pIHDDeptCostsListRule.GetDeptCosts(clsDeptCostsQry, ref clsListDeptCosts);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.SearchSubmitRecord");
                return nRetVal;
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
        /// 传染病报卡录入
        /// </summary>
        /// <param name="clsInfectDiagRepInfo">传染病报卡信息</param>
        /// <returns>成功与否[返回值]</returns>
        public int InsertInfectDiagRepInfo(IHDInfectDiagRepInfo clsInfectDiagRepInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRetVal = 1;

                    IHDCaseHistory.IInfectDiagReportRule pInfectDiagReportRule = new IHDCaseHistory.InfectDiagReportRule(new IHDCaseHistory.InfectDiagReportDAO(session), new IHDCaseHistory.InfectDiagReportValidater());
                    // The insert result is not examined. The method commits and returns 0 whenever
                    // InsertInfectDiagRepInfo does not throw.
                    pInfectDiagReportRule.InsertInfectDiagRepInfo(clsInfectDiagRepInfo);

                    nRetVal = 0;
                    tx.Commit();
                    StopSW("IHDInpat.IHDWSPresc.SaveInHosPresc");
                    return nRetVal;

                }
                catch (Exception ex)
                {
                    tx.Rollback();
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
        /// 修改传染病报卡
        /// </summary>
        /// <param name="clsInfectDiagRepInfo">（传染病报卡信息）[IN]</param>
        /// <returns>成功与否[返回值]</returns>
        public int UpdateInfectDiagRepInfo(IHDInfectDiagRepInfo clsInfectDiagRepInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRetVal = 1;

                    IHDCaseHistory.IInfectDiagReportRule pInfectDiagReportRule = new IHDCaseHistory.InfectDiagReportRule(new IHDCaseHistory.InfectDiagReportDAO(session), new IHDCaseHistory.InfectDiagReportValidater());
                    // As with the insert, only an exception from UpdateInfectDiagRepInfo stops the
                    // commit, so an update that matched no row still returns 0.
                    pInfectDiagReportRule.UpdateInfectDiagRepInfo(clsInfectDiagRepInfo);

                    nRetVal = 0;
                    tx.Commit();
                    StopSW("IHDInpat.IHDWSPresc.SaveInHosPresc");
                    return nRetVal;

                }
                catch (Exception ex)
                {
                    tx.Rollback();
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
        /// 删除在线病历信息
        /// </summary>
        /// <param name="strPatientId">病人标识[IN]</param>
        /// <param name="nVisitId">就诊标识[IN]</param>
        /// <param name="strRequestDoctorId">申请医生[IN]</param>
        /// <returns>成功与否[返回值]</returns>
        public int DeleteMROnLine(
            string strPatientId,
            int nVisitId,
            string strRequestDoctorId)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    IHDCaseHistory.IMrOnLineRule clsRule = new IHDCaseHistory.MrOnLineRule(new IHDCaseHistory.MrOnLineDAO(session), new IHDCaseHistory.MrOnLineValidater());
                    // The same delete that SubmitRecord performs, here on its own. It commits and
                    // returns 0 even if no row matched.
                    clsRule.DeleteMROnLine(strPatientId, nVisitId, strRequestDoctorId);

                    int nRetVal = 0;
                    tx.Commit();
                    StopSW("IHDInpat.IHDWSPresc.DeleteMROnLine");
                    return nRetVal;
                }
                catch (Exception ex)
                {
                    tx.Rollback();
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
        /// 插入在线病历
        /// </summary>
        /// <param name="clsListMROnLine">在线病历列表[IN]</param>
        /// <returns>成功与否[返回值]</returns>
        public int InsertMROnLine(IHDMROnLineList clsListMROnLine)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    // One rule serves the whole list, and all inserts share one transaction,
                    // matching CreateStudyRecordList.
                    IHDCaseHistory.IMrOnLineRule clsRule = new IHDCaseHistory.MrOnLineRule(new IHDCaseHistory.MrOnLineDAO(session), new IHDCaseHistory.MrOnLineValidater());

                    // A throw on any item rolls back every earlier insert in the batch. An empty
                    // list commits nothing and returns 0.
                    foreach (IHDMROnLine clsMROnLine in clsListMROnLine)
                    {
                        clsRule.InsertMROnLine(clsMROnLine);
                    }
                    int nRetVal = 0;
                    tx.Commit();
                    StopSW("IHDInpat.IHDWSPresc.InsertMROnLine");
                    return nRetVal;
                }
                catch (Exception ex)
                {
                    tx.Rollback();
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
        /// 获取申请建档患者信息列表（检验系统）
        /// 各级医师是查看本科室的申请
        /// 但是如果是转科一周之内也可以查看原来科室的申请
        /// </summary>
        /// <param name="strDoctorID">用户ID或用户数据集用户名[IN]</param>
        /// <param name="strStatus">审核状态[IN]</param>
        /// <param name="clsLisStudyCaseInfo">申请建档患者信息列表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetAllStudyCaseInfo(
            string strDoctorID,
            string strStatus,
            ref IHDStudyCaseInfoList clsLisStudyCaseInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                IHDCaseHistory.IHDStudyCaseInfoListRule clsRule = new IHDCaseHistory.IHDStudyCaseInfoListRule(new IHDCaseHistory.IHDStudyCaseInfoListDAO(session));
                clsRule.SetValidate(new IHDCaseHistory.IHDStudyCaseInfoListValidater());
                // The doctor argument is passed through unchanged, whether the caller supplied a
                // user ID or a database user name. Any department filtering belongs to the rule.
                int nExecRetVal = clsRule.GetAllStudyCaseInfo(strDoctorID, strStatus, ref clsLisStudyCaseInfo);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.GetAllStudyCaseInfo");
                return nRetVal;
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
        /// 获取门诊病历患者基本信息列表
        /// </summary>
        /// <param name="strListDeptCode">科室编码[IN]</param>
        /// <param name="strDoctor">医师[IN]</param>
        /// <param name="clsListBasicMRInfo">科室医师信息列表[OUT]</param>
        /// <returns>成功与否[返回值]</returns>
        public int GetOutPatient(
            System.Collections.Generic.List<string> strListDeptCode,
            string strDoctor,
            ref IHDBasicMRInfoList clsListBasicMRInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRetVal = 1;

                IHDCaseHistory.IHDBasicMRInfoListRule clsRule = new IHDCaseHistory.IHDBasicMRInfoListRule(new IHDCaseHistory.IHDBasicMRInfoListDAO(session));
                clsRule.SetValidate(new IHDCaseHistory.IHDBasicMRInfoListValidater());
                // The department list and doctor are passed straight to the rule together with its
                // validator. No filtering happens in this method.
                int nExecRetVal = clsRule.GetOutPatient(strListDeptCode, strDoctor, ref clsListBasicMRInfo);
                if (0 < nExecRetVal)
                {
                    nRetVal = 0;
                }
                StopSW("IHDInpat.IHDWSRecord.GetOutPatient");
                return nRetVal;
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
}
