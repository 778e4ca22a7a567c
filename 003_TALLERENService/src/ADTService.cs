/*
 * Handles patient admission, discharge and department transfer, the undoing of each, waiting-bed
 * and pre-discharge lists, ADT log queries, and referral and hospital-index data held in a second
 * database. Most methods get an NHibernate session and build rule objects, each wrapping a DAO on
 * that session plus a validator. They call those rules and disconnect the session in finally.
 * Writing methods run in one transaction, so every table an operation touches is committed or
 * rolled back together. Results are 0 for success and 1 for failure, with data returned through
 * ref parameters, and exceptions are logged with AddErrorLog and rethrown wrapped.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using NHibernate;
using TALLEREN.DataModel;
using TALLEREN.IService;
using DataDeal.IHDADT;
using DataDeal.IHDPatInfo;
using DataDeal.IHDBedManager;
using DataDeal.IHDNurseTreat;
using DataDeal.IHDUserAdmin;
using DataDeal.IHDConfigAdmin;
using DataDeal.IHDConfigAdmin.BillRules;
using DataDeal;
using DataDeal.IHDChargeInfo;


namespace TALLEREN.Service
{
    /// <summary>
    /// ADT服务类
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    class ADTService : IHDWSBase, IADTService
    {
        #region IADTService 成员

        /// <summary>
        /// 查询拟入院病人列表
        /// </summary>
        /// <param name="clsADTPatQry">查询条件</param>
        /// <param name="clsListADTPat">拟入院病人列表</param>
        /// <returns>0 成功 1 失败</returns>
        public int SearchAdmitingPatList(IHDADTPatQry clsADTPatQry, ref IHDADTPatList clsListADTPat)
        {
            // The session serves every rule and DAO built below, so all reads in this call share
            // one connection. A query needs no transaction, and the finally block disconnects the
            // session whether the search succeeds or throws.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                // Starts as failure. Only a positive result from the rule turns it into 0, so a
                // result of zero or less reaches the caller as 1 even though no exception
                // occurred.
                int nReturn = 1;

                // The validator is attached right after the rule is built and before the search
                // runs. The list itself is filled through the ref parameter; the integer result
                // only decides the status code.
                SearchListRules clsRulesSearchList = new SearchListRules(new SearchListDAO(session));
                clsRulesSearchList.SetValidate(new SearchListValidate());
                int nRut = clsRulesSearchList.SearchAdmitingPatList(clsADTPatQry, ref clsListADTPat);

                if (nRut > 0)
                {
                    nReturn = 0;
                }

                // StopSW is reached only on the normal path. When an exception is thrown, the
                // timing started by StartSW is not closed, and the error goes to AddErrorLog
                // instead.
                this.StopSW("IHDPatient.IHDWSADT.SearchAdmitingPatList");

                return nReturn;
            }
            catch (Exception e)
            {
                this.AddErrorLog(e);
                // The caller receives a plain Exception whose message is the signature of the
                // method where the error was first raised. The original exception is kept as
                // InnerException, so specific types such as IHDWSInvalidParamExp have to be looked
                // for there.
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                // Disconnect releases the session's database connection once the call ends, on
                // both success and failure. The session object itself is not closed here.
                session.Disconnect();
            }
        }


        /// <summary>
        /// 查询正在转科病人列表
        /// </summary>
        /// <param name="clsADTPatQry">查询条件</param>
        /// <param name="clsListADTPat">正在转科病人列表</param>
        /// <returns>0成功,1失败</returns>
        public int SearchTransferingPatList(IHDADTPatQry clsADTPatQry, ref IHDADTPatList clsListADTPat)
        {
            // Same shape as the admitting-patient search, but it asks SearchListRules for patients
            // in the middle of a department transfer. The ref list is filled by the rule, and a
            // non-positive rule result is returned as 1.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int nReturn = 1;

                SearchListRules clsRulesSearchList = new SearchListRules(new SearchListDAO(session));
                clsRulesSearchList.SetValidate(new SearchListValidate());
                int nRut = clsRulesSearchList.SearchTransferingPatList(clsADTPatQry, ref clsListADTPat);

                if (nRut > 0)
                {
                    nReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSADT.SearchTransferingPatList");

                return nReturn;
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
        /// 查询待空床列表
        /// </summary>
        /// <param name="clsWaitBedPatsQry">查询条件</param>
        /// <param name="clsListWaitBedPat">待空床列表</param>
        /// <returns>0成功,1失败</returns>
        public int SearchWaitBedPatList(IHDWaitBedPatsQry clsWaitBedPatsQry, ref IHDWaitBedPatsList clsListWaitBedPat)
        {
            // Uses the waiting-bed list rule instead of SearchListRules. The query object carries
            // the filter and the ref list receives the rows; the status mapping, error wrapping
            // and disconnect follow the pattern of the searches above.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int nReturn = 1;

                IHDWaitBedPatsListRules clsRulesWaitBedPatsList = new IHDWaitBedPatsListRules(new IHDWaitBedPatsListDAO(session));
                clsRulesWaitBedPatsList.SetValidate(new IHDWaitBedPatsListValidate());
                int nRut = clsRulesWaitBedPatsList.SearchWaitBedPatList(clsWaitBedPatsQry, ref clsListWaitBedPat);

                if (nRut > 0)
                {
                    nReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSADT.SearchWaitBedPatList");

                return nReturn;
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
        /// 入院
        /// </summary>
        /// <param name="clsTransferInfo">入科信息</param>
        /// <param name="clsVitalSignRec">病人生命体征</param>
        /// <returns>0成功,1失败</returns>
        public int PerformPatNewIn(IHDTransferInfo clsTransferInfo, IHDVitalSignsRec clsVitalSignRec)
        {
            // Admits a patient into a ward bed in one transaction. After checking the input it
            // marks the bed occupied and copies the new placement onto the in-hospital row. It
            // then opens a department-stay record, writes ADT log entries, clears any pending
            // transfer row and corrects the visit's admission department when needed. Last, it
            // stores one vital-sign reading. Either every write is committed and 0 returned, or
            // all are rolled back.
            ISession session = NHibernateDatabaseFactory.GetISession();
            // The transaction is opened before the parameter checks. An invalid argument therefore
            // raises inside the try, is rolled back with nothing yet written, and is logged and
            // rethrown wrapped like any other failure.
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nReturn = 1;
                    int nRut = 0;
                    // bDeal separates two kinds of failure. A lookup that finds no row sets it
                    // false, skips the later blocks and ends in a rollback with return value 1. An
                    // update that affects no row throws and goes through the catch instead.
                    bool bDeal = true;

                    //用到的Rule类的声明
                    TransferRules clsRulesPatTransfer = new TransferRules(new TransferDAO(session));
                    clsRulesPatTransfer.SetValidate(new TransferValidate());

                    AdtLogRules clsRulesPatADTLog = new AdtLogRules(new AdtLogDAO(session));
                    clsRulesPatADTLog.SetValidate(new AdtLogValidate());

                    PatsInTransferringRules clsRulesPatInTransferring = new PatsInTransferringRules(new PatsInTransferringDAO(session));
                    clsRulesPatInTransferring.SetValidate(new PatsInTransferringValidate());

                    BedRecRules clsRulesBedRec = new BedRecRules(new BedRecDAO(session));
                    clsRulesBedRec.SetValidate(new BedRecValidate());

                    PatMasterIndexRules clsRulesPatMasterIndex = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                    clsRulesPatMasterIndex.SetValidate(new PatMasterIndexValidate());

                    PatsInHospitalRules clsRulesPatsInHospital = new PatsInHospitalRules(new PatsInHospitalDAO(session));
                    clsRulesPatsInHospital.SetValidate(new PatsInHospitalValidate());

                    UsersRules clsRulesUsers = new UsersRules(new UsersDAO(session));
                    clsRulesUsers.SetValidate(new UsersValidate());
                    //检查入参合法性
                    if (clsTransferInfo == null)
                        throw new IHDWSInvalidParamExp("clsTransferInfo不能为空");
                    // String fields must be neither null nor empty, and the nullable fields
                    // (visit, bed, ward admission time, nursing class, condition) must have a
                    // value. strDiagnosis, dtOpertingDate and strDBUser are not checked and may
                    // arrive null.
                    if (clsTransferInfo.strPatientID == null || clsTransferInfo.strPatientID == string.Empty)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.strPatientID不能为空");
                    if (clsTransferInfo.nVisitID == null)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.nVisitID不能为空");
                    if (clsTransferInfo.nBedNo == null)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.nBedNo不能为空");
                    if (clsTransferInfo.strDeptCode == null || clsTransferInfo.strDeptCode == string.Empty)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.strDeptCode不能为空");
                    if (clsTransferInfo.strWardCode == null || clsTransferInfo.strWardCode == string.Empty)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.strWardCode不能为空");
                    if (clsTransferInfo.strDoctorInCharge == null || clsTransferInfo.strDoctorInCharge == string.Empty)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.strDoctorInCharge不能为空");
                    if (clsTransferInfo.dtAdmWardDateTime == null)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.dtAdmWardDateTime不能为空");
                    if (clsTransferInfo.eNursingClass == null)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.eNursingClass不能为空");
                    if (clsTransferInfo.ePatientCondition == null)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.ePatientCondition不能为空");
                    if (clsTransferInfo.strDeptTransferredTo == null || clsTransferInfo.strDeptTransferredTo == string.Empty)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.strDeptTransferredTo不能为空");
                    if (clsTransferInfo.strDeptWantedTransferredTo == null || clsTransferInfo.strDeptWantedTransferredTo == string.Empty)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.strDeptWantedTransferredTo不能为空");



                    //更新床位状态为已占用
                    IHDBedInfo clsBedInfo = new IHDBedInfo();
                    // nBedNo.Value cannot throw here because a null bed number was rejected above.
                    // The bed is found by ward code plus bed number, so the same number in two
                    // wards names two different beds.
                    nRut = clsRulesBedRec.GetBedInfoByBedNo(clsTransferInfo.strWardCode, clsTransferInfo.nBedNo.Value, ref clsBedInfo);
                    if (nRut > 0)
                    {
                        clsBedInfo.chBedStatus = '1';                                          //1占用

                        // The bed row was just found, so an update that changes nothing is treated
                        // as an error and throws. That rolls back the whole admission rather than
                        // returning 1.
                        nRut = clsRulesBedRec.UpdateBedInfo(clsBedInfo);
                        if (!(nRut > 0))
                        {
                            throw new IHDWSException(clsBedInfo.strWardCode + "病区" + clsBedInfo.nBedNo + "病床不存在!");
                        }
                    }
                    else
                    {
                        // Example: a bed number unknown in the given ward sets bDeal to false. The
                        // in-hospital, stay-record and log blocks are skipped, but the vital-sign
                        // step still runs; the final branch then rolls everything back and returns
                        // 1.
                        bDeal = false;
                    }



                    //更新在院病人信息中的病床号
                    if (bDeal)
                    {
                        // The in-hospital row is looked up by patient ID alone; nVisitID plays no
                        // part in finding it.
                        IHDInPatQry clsInPatQry = new IHDInPatQry();
                        clsInPatQry.strPatientID = clsTransferInfo.strPatientID;

                        IHDInPatBasicInfo clsInPatBasicInfo = new IHDInPatBasicInfo();
                        nRut = clsRulesPatMasterIndex.GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);
                        if (nRut > 0)
                        {
                            // Each placement field is overwritten with the value from
                            // clsTransferInfo. This includes strDiagnosis and dtOpertingDate,
                            // which are copied as given even when null.
                            clsInPatBasicInfo.nBedNo = clsTransferInfo.nBedNo;
                            clsInPatBasicInfo.dtAdmWardDateTime = clsTransferInfo.dtAdmWardDateTime;
                            clsInPatBasicInfo.eNursingClass = clsTransferInfo.eNursingClass;
                            clsInPatBasicInfo.strDoctorInCharge = clsTransferInfo.strDoctorInCharge;
                            clsInPatBasicInfo.ePatCondition = clsTransferInfo.ePatientCondition;
                            clsInPatBasicInfo.strWardCode = clsTransferInfo.strWardCode;
                            clsInPatBasicInfo.strDeptCode = clsTransferInfo.strDeptCode;
                            clsInPatBasicInfo.strDiagnosis = clsTransferInfo.strDiagnosis;
                            clsInPatBasicInfo.dtOperatingDate = clsTransferInfo.dtOpertingDate;
                            // A row that was just read but cannot be updated makes the call throw,
                            // undoing the bed change made above.
                            nRut = clsRulesPatsInHospital.UpdateInPatBasicInfo(clsInPatBasicInfo);
                            if (!(nRut > 0))
                                throw new IHDWSException(clsInPatBasicInfo.strPatientID + "病人不在在院病人表中!");
                        }
                        else
                        {
                            // A patient without an in-hospital row clears bDeal. The bed marked
                            // occupied earlier is then discarded by the rollback in the final
                            // branch.
                            bDeal = false;
                        }
                    }



                    if (bDeal == true)
                    {
                        //插入转入信息
                        IHDPatTransferInfo clsPatTransferInfo = new IHDPatTransferInfo();
                        // The new stay record starts in strDeptCode at the ward admission time,
                        // with no discharge time or target department. Its department and
                        // admission time match what the in-hospital row now holds.
                        // PerformPatDischarg builds its key from those same values when it closes
                        // the stay.
                        clsPatTransferInfo.strPatientID = clsTransferInfo.strPatientID;
                        clsPatTransferInfo.nVisitID = clsTransferInfo.nVisitID;
                        clsPatTransferInfo.strDeptStayed = clsTransferInfo.strDeptCode;
                        clsPatTransferInfo.dtAdmissionDateTime = clsTransferInfo.dtAdmWardDateTime;
                        clsPatTransferInfo.strDoctorInCharge = clsTransferInfo.strDoctorInCharge;
                        // strDBUser is optional. When given, the user's department is looked up
                        // and stored as strDoctorDept. The lookup's return value is not checked,
                        // so strDoctorDept receives whatever strDeptCode holds after the call.
                        if (clsTransferInfo.strDBUser != null && clsTransferInfo.strDBUser != string.Empty)
                        {
                            string strDeptCode = string.Empty;
                            clsRulesUsers.GetUserDept(clsTransferInfo.strDBUser, ref strDeptCode);
                            clsPatTransferInfo.strDoctorDept = strDeptCode;
                        }
                        // The insert's return value is ignored; only an exception from it stops
                        // the admission.
                        clsRulesPatTransfer.InsertPatTransferInfo(clsPatTransferInfo);


                        //插入交换日志
                        IHDPatAdtLog clsPatADTLog = new IHDPatAdtLog();
                        // From here the writes run in order: stay record, Enter log, an optional
                        // second log, deletion of the patient's row in the in-transfer table, then
                        // the visit correction. The Enter log is dated with the ward admission
                        // time, not the current time.
                        clsPatADTLog.eAction = IHDEnumPatStatusChg.Enter;
                        clsPatADTLog.dtLogDateTime = clsTransferInfo.dtAdmWardDateTime;
                        clsPatADTLog.nVisitID = clsTransferInfo.nVisitID;
                        clsPatADTLog.strDeptCode = clsTransferInfo.strDeptCode;
                        clsPatADTLog.strPatientID = clsTransferInfo.strPatientID;
                        clsPatADTLog.strWardCode = clsTransferInfo.strWardCode;
                        clsRulesPatADTLog.InsertPatAdtLog(clsPatADTLog);

                        // A second log entry is written only for these two conditions. Discharged
                        // gives a LeaveCmdCancelled entry and NotArrived gives TransCmdCancelled.
                        // CancelPatTransIn later searches for exactly these two actions to delete
                        // them.
                        if (clsTransferInfo.ePatientCondition == IHDEnumPatientStatus.Discharged
                            || clsTransferInfo.ePatientCondition == IHDEnumPatientStatus.NotArrived)
                        {
                            IHDPatAdtLog clsPatADTLog1 = new IHDPatAdtLog();
                            clsPatADTLog1.strPatientID = clsTransferInfo.strPatientID;
                            clsPatADTLog1.nVisitID = clsTransferInfo.nVisitID;
                            clsPatADTLog1.dtLogDateTime = clsTransferInfo.dtAdmWardDateTime;
                            clsPatADTLog1.strWardCode = clsTransferInfo.strWardCode;
                            clsPatADTLog1.strDeptCode = clsTransferInfo.strDeptCode;
                            
                            switch (clsTransferInfo.ePatientCondition)
                            {
                                case IHDEnumPatientStatus.Discharged:
                                    clsPatADTLog1.eAction = IHDEnumPatStatusChg.LeaveCmdCancelled;
                                    break;
                                case IHDEnumPatientStatus.NotArrived:
                                    clsPatADTLog1.eAction = IHDEnumPatStatusChg.TransCmdCancelled;
                                    break;
                                default:
                                    break;
                            }
                            clsRulesPatADTLog.InsertPatAdtLog(clsPatADTLog1);
                        }
                        


                        //删除转科表中相应的记录
                        clsRulesPatInTransferring.DeletePatInTranferring(clsTransferInfo.strPatientID);


                        //更新病人住院病人首页信息表中相应记录的最后转入科室
                        if (clsTransferInfo.strDeptTransferredTo != clsTransferInfo.strDeptWantedTransferredTo)
                        {
                            // Runs only when the department actually entered differs from the one
                            // requested; != compares string contents. Example: requested "A" and
                            // entered "B" sets the visit's strDeptAdmissionTo to "B". The visit
                            // must exist, or the whole admission is rolled back.
                            IHDPatVisitQry clsVisitQry = new IHDPatVisitQry();
                            clsVisitQry.strPatientID = clsTransferInfo.strPatientID;
                            clsVisitQry.nVisitID = clsTransferInfo.nVisitID;
                            IHDPatVisitInfoList clsVisitList = new IHDPatVisitInfoList();
                            nRut = clsRulesPatMasterIndex.GetPatVisitInfo(clsVisitQry, ref clsVisitList);
                            if (!(nRut > 0))
                                throw new IHDWSException(clsTransferInfo.strPatientID + "病人不在住院病人表中!");

                            // GetPatVisitInfo returns a list even though patient and visit ID are
                            // both given. The first row is taken as the visit to correct.
                            IHDPatVisitInfo clsVisitInfo = clsVisitList[0];
                            clsVisitInfo.strDeptAdmissionTo = clsTransferInfo.strDeptTransferredTo;
                            clsRulesPatMasterIndex.UpdatePatVisitInfo(clsVisitInfo);
                        }
                    }
                    
                    // The vital-sign record is required but is checked only after the ADT writes.
                    // A null here throws, and the catch rolls those writes back.
                    if(clsVitalSignRec == null)
                        throw new IHDWSException("clsVitalSignRec不能为NULL");

                    VitalSignsRecRules clsRulesVitalSignsRec = new VitalSignsRecRules(new VitalSignsRecDAO(session));
                    clsRulesVitalSignsRec.SetValidate(new VitalSignsRecValidate());
                    // The query repeats the reading's own key fields (patient, visit, recording
                    // date, time point and sign name), so an existing reading for the same slot is
                    // found.
                    IHDVitalSignsQry clsIHDVitalSignsQry = new IHDVitalSignsQry();
                    clsIHDVitalSignsQry.strPatientID = clsVitalSignRec.strPatientID;
                    clsIHDVitalSignsQry.nVisitID = clsVitalSignRec.nVisitID;
                    clsIHDVitalSignsQry.dtRecodingDate = clsVitalSignRec.dtRecodingDate;
                    clsIHDVitalSignsQry.dtTimePoint = clsVitalSignRec.dtTimePoint;
                    clsIHDVitalSignsQry.strVitalSigns = clsVitalSignRec.strVitalSigns;
                    IHDVitalSignsRecList clsVitalSignRecList=new IHDVitalSignsRecList();
                    clsRulesVitalSignsRec.GetPatVitalSignsRecList(clsIHDVitalSignsQry, ref clsVitalSignRecList);
                    // Inserting only when the query returned nothing keeps a repeated call from
                    // adding the same reading twice. An existing reading is left as it is rather
                    // than overwritten.
                    if(clsVitalSignRecList.Count == 0)
                    {
                        clsRulesVitalSignsRec.InsertPatVitalSignsRec(clsVitalSignRec);
                    }
                    

                    // The commit decision depends only on bDeal. When it is false, the vital-sign
                    // insert made above is rolled back with everything else.
                    if (bDeal)
                    {
                        nReturn = 0;
                        transaction.Commit();
                    }
                    else
                    {
                        nReturn = 1;
                        transaction.Rollback();
                    }

                    this.StopSW("IHDPatient.IHDWSADT.PerformPatNewIn");

                    return nReturn;
                }
                catch (Exception e)
                {
                    // Rollback comes first so nothing partial is committed; then the error is
                    // logged and rethrown wrapped. StopSW is not called on this path.
                    transaction.Rollback();
                    this.AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    // This finally sits inside the using block, so the session is disconnected
                    // before the transaction object is disposed.
                    session.Disconnect();
                }
            }
        }


        /// <summary>
        /// 病员出院
        /// </summary>
        /// <param name="strPatID">病人ID</param>
        /// <param name="nVisitID">就诊ID</param>
        /// <param name="dtDischargeDateTime">出院时间</param>
        /// <param name="chDischargeDisposition">离院方式</param>
        /// <returns>成功0，失败1</returns>
        public int PerformPatDischarg(string strPatID, int nVisitID, DateTime dtDischargeDateTime, char chDischargeDisposition)
        {
            // Discharges a patient in one transaction. It reads the in-hospital row and stamps the
            // visit with discharge time, department and disposition. It then removes the
            // pre-discharge notice, frees the bed, writes the leave log entries, closes the
            // current department stay and finally deletes the in-hospital row. A missing row in
            // the first lookups ends in a rollback and return value 1.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nReturn = 1;
                    int nRut = 0;
                    bool bDeal = true;

                    //用到的Rule类的声明
                    PreDischgedPatsRules clsRulesPreDischgedPats = new PreDischgedPatsRules(new PreDischgedPatsDAO(session));
                    clsRulesPreDischgedPats.SetValidate(new PreDischgedPatsValidate());

                    TransferRules clsRulesPatTransfer = new TransferRules(new TransferDAO(session));
                    clsRulesPatTransfer.SetValidate(new TransferValidate());

                    AdtLogRules clsRulesPatADTLog = new AdtLogRules(new AdtLogDAO(session));
                    clsRulesPatADTLog.SetValidate(new AdtLogValidate());

                    PatsInTransferringRules clsRulesPatInTransferring = new PatsInTransferringRules(new PatsInTransferringDAO(session));
                    clsRulesPatInTransferring.SetValidate(new PatsInTransferringValidate());

                    BedRecRules clsRulesBedRec = new BedRecRules(new BedRecDAO(session));
                    clsRulesBedRec.SetValidate(new BedRecValidate());

                    PatMasterIndexRules clsRulesPatMasterIndex = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                    clsRulesPatMasterIndex.SetValidate(new PatMasterIndexValidate());

                    PatsInHospitalRules clsRulesPatsInHospital = new PatsInHospitalRules(new PatsInHospitalDAO(session));
                    clsRulesPatsInHospital.SetValidate(new PatsInHospitalValidate());
                    UsersRules clsRulesUsers = new UsersRules(new UsersDAO(session));
                    clsRulesUsers.SetValidate(new UsersValidate());
                    


                    //获取在院病人基本信息
                    IHDInPatQry clsInPatQry = new IHDInPatQry();
                    clsInPatQry.strPatientID = strPatID;
                    IHDInPatBasicInfo clsInPatBasicInfo = new IHDInPatBasicInfo();
                    // The in-hospital row is read first because its department, ward, bed, ward
                    // admission time, doctor and condition feed every later step. No row means
                    // bDeal is false and nothing is written.
                    nRut = clsRulesPatMasterIndex.GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);
                    if (!(nRut > 0))
                    {
                        bDeal = false;
                    }



                    //更新病人就诊记录表出院时间、出院科室名称、出院科室代码、离院方式
                    if (bDeal)
                    {
                        // This empty object is only a placeholder; it is replaced by the first row
                        // of the visit list when the lookup succeeds.
                        IHDPatVisitInfo clsPatVisitInfo = new IHDPatVisitInfo();

                        IHDPatVisitQry clsVisitQry = new IHDPatVisitQry();
                        clsVisitQry.strPatientID = strPatID;
                        clsVisitQry.nVisitID = nVisitID;
                        IHDPatVisitInfoList clsVisitList = new IHDPatVisitInfoList();
                        nRut = clsRulesPatMasterIndex.GetPatVisitInfo(clsVisitQry, ref clsVisitList);
                        if(nRut>0)
                        {
                            clsPatVisitInfo = clsVisitList[0];
                            // The discharge department is the one the patient currently sits in,
                            // read from the in-hospital row rather than passed in.
                            // chDischargeDisposition is stored as passed, even when it is not one
                            // of the characters mapped to a log action below.
                            clsPatVisitInfo.strDeptDischargeFrom = clsInPatBasicInfo.strDeptCode;
                            clsPatVisitInfo.dtDischargeDateTime = dtDischargeDateTime;
                            clsPatVisitInfo.chDischargeDisposition = chDischargeDisposition;

                            nRut = clsRulesPatMasterIndex.UpdatePatVisitInfo(clsPatVisitInfo);
                            if (!(nRut > 0))
                                throw new IHDWSException(clsPatVisitInfo.strPatientID + "病人不在住院病人表中!");
                        }
                        else
                        {
                            // No visit row clears bDeal, so the pre-discharge, bed and log steps
                            // are skipped and the transaction rolls back.
                            bDeal = false;
                        }
                    }
                    


                    // Inside this block the pre-discharge notice is deleted by patient ID before
                    // the bed is touched. The deletion's result is not checked, so a patient
                    // without a notice still proceeds.
                    if (bDeal)
                    {
                        //删除预出院通知中的相关病人
                        clsRulesPreDischgedPats.DeletePreDischgedPats(strPatID);


                        //更新床位状态为空床
                        if (clsInPatBasicInfo.strWardCode == null || clsInPatBasicInfo.strWardCode == string.Empty || clsInPatBasicInfo.nBedNo == null)
                        {
                            // A patient with no ward or bed cannot be discharged. This throws, and
                            // the catch rolls back the visit update already made.
                            throw new IHDWSException(clsInPatBasicInfo.strPatientID + "病人未分配床位!");
                        }
                        IHDBedInfo clsBedInfo = new IHDBedInfo();
                        nRut = clsRulesBedRec.GetBedInfoByBedNo(clsInPatBasicInfo.strWardCode, clsInPatBasicInfo.nBedNo.Value, ref clsBedInfo);
                        if (nRut > 0)
                        {
                            // Unlike on admission, the bed is found from the in-hospital row's
                            // ward and bed, so the caller cannot name a different bed to free.
                            clsBedInfo.chBedStatus = '0';
                            nRut = clsRulesBedRec.UpdateBedInfo(clsBedInfo);
                            if (!(nRut > 0))
                            {
                                throw new IHDWSException(clsBedInfo.strWardCode + "病区" + clsBedInfo.nBedNo + "病床不存在!");
                            }
                        }
                        else
                        {
                            // A bed number that no longer exists in the ward clears bDeal, so the
                            // visit update and notice deletion are rolled back instead of
                            // committed.
                            bDeal = false;
                        }
                    }



                    if (bDeal)
                    {
                        //插入交换日志
                        IHDPatAdtLog clsPatADTLog = new IHDPatAdtLog();
                        clsPatADTLog.nVisitID = nVisitID;
                        // Maps the disposition character to the log action. Example: '2' gives
                        // LeaveHospital and '3' gives LeaveByDoctorOrder, while '1' and any other
                        // character both give LeaveReport. CancelPatDischarge searches for these
                        // three actions when undoing a discharge.
                        if (chDischargeDisposition == '1')
                        {
                            clsPatADTLog.eAction = IHDEnumPatStatusChg.LeaveReport;
                        }
                        else if (chDischargeDisposition == '2')
                        {
                            clsPatADTLog.eAction = IHDEnumPatStatusChg.LeaveHospital;
                        }
                        else if(chDischargeDisposition == '3')
                        {
                            clsPatADTLog.eAction = IHDEnumPatStatusChg.LeaveByDoctorOrder;
                        }
                        else
                        {
                            clsPatADTLog.eAction = IHDEnumPatStatusChg.LeaveReport;
                        }
                        // The log carries the discharge time passed in, along with the department
                        // and ward the patient is leaving.
                        clsPatADTLog.dtLogDateTime = dtDischargeDateTime;
                        clsPatADTLog.strDeptCode = clsInPatBasicInfo.strDeptCode;
                        clsPatADTLog.strPatientID = strPatID;
                        clsPatADTLog.strWardCode = clsInPatBasicInfo.strWardCode;
                        clsRulesPatADTLog.InsertPatAdtLog(clsPatADTLog);

                        // The condition checked here is the one stored on the in-hospital row, not
                        // a parameter. The extra entry uses different actions from admission:
                        // Discharged gives LeaveReportCanceled and NotArrived gives
                        // ReportCanceled. CancelPatDischarge later reads this pair back to restore
                        // the condition.
                        if (clsInPatBasicInfo.ePatCondition == IHDEnumPatientStatus.Discharged
                            || clsInPatBasicInfo.ePatCondition == IHDEnumPatientStatus.NotArrived)
                        {
                            IHDPatAdtLog clsPatADTLog1 = new IHDPatAdtLog();
                            clsPatADTLog1.strPatientID = strPatID;
                            clsPatADTLog1.nVisitID = nVisitID;
                            clsPatADTLog1.dtLogDateTime = dtDischargeDateTime;
                            clsPatADTLog1.strWardCode = clsInPatBasicInfo.strWardCode;
                            clsPatADTLog1.strDeptCode = clsInPatBasicInfo.strDeptCode;
                            switch (clsInPatBasicInfo.ePatCondition)
                            {
                                case IHDEnumPatientStatus.Discharged:
                                    clsPatADTLog1.eAction = IHDEnumPatStatusChg.LeaveReportCanceled;
                                    break;
                                case IHDEnumPatientStatus.NotArrived:
                                    clsPatADTLog1.eAction = IHDEnumPatStatusChg.ReportCanceled;
                                    break;
                                default:
                                    break;
                            }
                            clsRulesPatADTLog.InsertPatAdtLog(clsPatADTLog1);
                        }
                        


                        //插入科室转移信息
                        //更新病人住院病人首页信息表中相应记录的最后转入科室
                        IHDPatTransferInfo clsPatTransferInfo = new IHDPatTransferInfo();
                        // The first object identifies the open stay record by values the
                        // in-hospital row holds: patient, visit, department, ward admission time
                        // and doctor. The second object carries the same key with the discharge
                        // time added.
                        clsPatTransferInfo.dtAdmissionDateTime = clsInPatBasicInfo.dtAdmWardDateTime;
                        clsPatTransferInfo.nVisitID = nVisitID;
                        clsPatTransferInfo.strDeptStayed = clsInPatBasicInfo.strDeptCode;
                        clsPatTransferInfo.strDoctorInCharge = clsInPatBasicInfo.strDoctorInCharge;
                        clsPatTransferInfo.strPatientID = strPatID;

                        IHDPatTransferInfo clsPatTransferredInfo = new IHDPatTransferInfo();
                        clsPatTransferredInfo.dtAdmissionDateTime = clsPatTransferInfo.dtAdmissionDateTime;
                        clsPatTransferredInfo.strDoctorInCharge = clsPatTransferInfo.strDoctorInCharge;
                        // A null target department marks the stay as ending in discharge rather
                        // than in a move to another department.
                        clsPatTransferredInfo.strDeptTransferedTo = null;
                        
                        clsPatTransferredInfo.strPatientID = strPatID;
                        clsPatTransferredInfo.nVisitID = nVisitID;
                        clsPatTransferredInfo.strDeptStayed = clsPatTransferInfo.strDeptStayed;
                        clsPatTransferredInfo.dtDischargeDateTime = dtDischargeDateTime;
                        nRut = clsRulesPatTransfer.UpdatePatTransferInfo(clsPatTransferInfo, clsPatTransferredInfo);
                        // If no stay record matches, the discharge throws and everything above is
                        // rolled back.
                        if (!(nRut > 0))
                        {
                            throw new IHDWSException(strPatID + "病人在科记录不存在");
                        }
                        //删除在院病人表中的相应病人
                        clsRulesPatsInHospital.DeletePatsInHospital(strPatID);


                        // Just before this point the in-hospital row is deleted by patient ID.
                        // That deletion is the last write, after every step that used values from
                        // clsInPatBasicInfo. Only now is the whole discharge committed.
                        nReturn = 0;
                        transaction.Commit();
                    }
                    else
                    {
                        // Reached when a lookup found nothing. The rollback discards any writes
                        // made before bDeal turned false, and the caller gets 1 with no exception.
                        nReturn = 1;
                        transaction.Rollback();
                    }

                    this.StopSW("IHDPatient.IHDWSADT.PerformPatDischarg");

                    return nReturn;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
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
        /// 病员转入
        /// </summary>
        /// <param name="clsTransferInfo">病员转科对象</param>
        /// <returns>0成功,1失败</returns>
        public int PerformPatTransIn(IHDTransferInfo clsTransferInfo)
        {
            // Receives a patient into a new ward and department after a transfer-out, in one
            // transaction. It follows the admission steps: validation, bed occupied, placement
            // copied to the in-hospital row, new stay record, logs and removal of the in-transfer
            // row. Unlike admission, it logs Transfer instead of Enter and stores no vital signs.
            // It also corrects the previous stay's target department rather than the visit.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nReturn = 1;
                    int nRut = 0;
                    bool bDeal = true;

                    //用到的Rule类的声明
                    BedRecRules clsRulesBedRec = new BedRecRules(new BedRecDAO(session));
                    clsRulesBedRec.SetValidate(new BedRecValidate());

                    PatMasterIndexRules clsRulesPatMasterIndex = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                    clsRulesPatMasterIndex.SetValidate(new PatMasterIndexValidate());

                    PatsInHospitalRules clsRulesPatsInHospital = new PatsInHospitalRules(new PatsInHospitalDAO(session));
                    clsRulesPatsInHospital.SetValidate(new PatsInHospitalValidate());

                    TransferRules clsRulesPatTransfer = new TransferRules(new TransferDAO(session));
                    clsRulesPatTransfer.SetValidate(new TransferValidate());

                    AdtLogRules clsRulesPatADTLog = new AdtLogRules(new AdtLogDAO(session));
                    clsRulesPatADTLog.SetValidate(new AdtLogValidate());

                    PatsInTransferringRules clsRulesPatInTransferring = new PatsInTransferringRules(new PatsInTransferringDAO(session));
                    clsRulesPatInTransferring.SetValidate(new PatsInTransferringValidate());
                    UsersRules clsRulesUsers = new UsersRules(new UsersDAO(session));
                    clsRulesUsers.SetValidate(new UsersValidate());


                    // Same checks as PerformPatNewIn. A failure throws IHDWSInvalidParamExp, which
                    // reaches the caller only as the InnerException of the wrapped exception.
                    if (clsTransferInfo == null)
                        throw new IHDWSInvalidParamExp("clsTransferInfo不能为空");
                    if (clsTransferInfo.strPatientID == null || clsTransferInfo.strPatientID == string.Empty)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.strPatientID不能为空");
                    if (clsTransferInfo.nVisitID == null)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.nVisitID不能为空");
                    if (clsTransferInfo.nBedNo == null)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.nBedNo不能为空");
                    if (clsTransferInfo.strDeptCode == null || clsTransferInfo.strDeptCode == string.Empty)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.strDeptCode不能为空");
                    if (clsTransferInfo.strWardCode == null || clsTransferInfo.strWardCode == string.Empty)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.strWardCode不能为空");
                    if (clsTransferInfo.strDoctorInCharge == null || clsTransferInfo.strDoctorInCharge == string.Empty)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.strDoctorInCharge不能为空");
                    if (clsTransferInfo.dtAdmWardDateTime == null)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.dtAdmWardDateTime不能为空");
                    if (clsTransferInfo.eNursingClass == null)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.eNursingClass不能为空");
                    if (clsTransferInfo.ePatientCondition == null)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.ePatientCondition不能为空");
                    if (clsTransferInfo.strDeptTransferredTo == null || clsTransferInfo.strDeptTransferredTo == string.Empty)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.strDeptTransferredTo不能为空");
                    if (clsTransferInfo.strDeptWantedTransferredTo == null || clsTransferInfo.strDeptWantedTransferredTo == string.Empty)
                        throw new IHDWSInvalidParamExp("clsTransferInfo.strDeptWantedTransferredTo不能为空");


                    //更新床位状态为已占用
                    IHDBedInfo clsBedInfo = new IHDBedInfo();
                    // As on admission, a bed unknown in the ward sets bDeal false, ending in
                    // rollback and 1, while a failed update throws.
                    nRut = clsRulesBedRec.GetBedInfoByBedNo(clsTransferInfo.strWardCode, clsTransferInfo.nBedNo.Value, ref clsBedInfo);
                    if (nRut > 0)
                    {
                        clsBedInfo.chBedStatus = '1';                                          //1占用

                        nRut = clsRulesBedRec.UpdateBedInfo(clsBedInfo);
                        if (!(nRut > 0))
                        {
                            throw new IHDWSException(clsBedInfo.strWardCode + "病区" + clsBedInfo.nBedNo + "病床不存在!");
                        }
                    }
                    else
                    {
                        bDeal = false;
                    }



                    if (bDeal)
                    {
                        IHDInPatQry clsInPatQry = new IHDInPatQry();
                        clsInPatQry.strPatientID = clsTransferInfo.strPatientID;

                        IHDInPatBasicInfo clsInPatBasicInfo = new IHDInPatBasicInfo();
                        nRut = clsRulesPatMasterIndex.GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);
                        if (nRut > 0)
                        {
                            // These fields are overwritten from clsTransferInfo, replacing the
                            // nulls PerformPatTransOut wrote into bed, ward, department, doctor
                            // and ward admission time. Diagnosis, nursing class, condition and
                            // operating date are replaced as well.
                            clsInPatBasicInfo.strDiagnosis = clsTransferInfo.strDiagnosis;
                            clsInPatBasicInfo.eNursingClass = clsTransferInfo.eNursingClass;
                            clsInPatBasicInfo.ePatCondition = clsTransferInfo.ePatientCondition;
                            clsInPatBasicInfo.dtOperatingDate = clsTransferInfo.dtOpertingDate;
                            clsInPatBasicInfo.strDeptCode = clsTransferInfo.strDeptCode;
                            clsInPatBasicInfo.strWardCode = clsTransferInfo.strWardCode;
                            clsInPatBasicInfo.nBedNo = clsTransferInfo.nBedNo;
                            clsInPatBasicInfo.dtAdmWardDateTime = clsTransferInfo.dtAdmWardDateTime;
                            clsInPatBasicInfo.strDoctorInCharge = clsTransferInfo.strDoctorInCharge;

                            nRut = clsRulesPatsInHospital.UpdateInPatBasicInfo(clsInPatBasicInfo);
                            if (!(nRut > 0))
                                throw new IHDWSException(clsInPatBasicInfo.strPatientID + "病人不在在院病人表中!");
                        }
                        else
                        {
                            // A patient missing from the in-hospital table clears bDeal, and the
                            // bed change above is rolled back.
                            bDeal = false;
                        }
                    }



                    if (bDeal)
                    {
                        //插入转入信息
                        IHDPatTransferInfo clsPatTransferInfo = new IHDPatTransferInfo();
                        clsPatTransferInfo.dtAdmissionDateTime = clsTransferInfo.dtAdmWardDateTime;
                        clsPatTransferInfo.nVisitID = clsTransferInfo.nVisitID;
                        clsPatTransferInfo.strDeptStayed = clsTransferInfo.strDeptCode;
                        clsPatTransferInfo.strDoctorInCharge = clsTransferInfo.strDoctorInCharge;
                        clsPatTransferInfo.strPatientID = clsTransferInfo.strPatientID;
                        // A null discharge time and target department mark this as the open stay.
                        // The later transfer-out, cancel-arrival and cancel-transfer-out methods
                        // all work on the last transfer-in record of the visit.
                        clsPatTransferInfo.dtDischargeDateTime = null;
                        clsPatTransferInfo.strDeptTransferedTo = null;
                        if (clsTransferInfo.strDBUser != null && clsTransferInfo.strDBUser != string.Empty)
                        {
                            string strDeptCode = string.Empty;
                            clsRulesUsers.GetUserDept(clsTransferInfo.strDBUser, ref strDeptCode);
                            clsPatTransferInfo.strDoctorDept = strDeptCode;
                        }
                        clsRulesPatTransfer.InsertPatTransferInfo(clsPatTransferInfo);


                        //插入交换日志
                        IHDPatAdtLog clsPatADTLog = new IHDPatAdtLog();
                        // Transfer marks arrival from another department. When CancelPatTransIn
                        // finds Transfer, it rebuilds the in-transfer row from the previous stay
                        // rather than from this one.
                        clsPatADTLog.eAction = IHDEnumPatStatusChg.Transfer;
                        clsPatADTLog.dtLogDateTime = clsTransferInfo.dtAdmWardDateTime;
                        clsPatADTLog.nVisitID = clsTransferInfo.nVisitID;
                        clsPatADTLog.strDeptCode = clsTransferInfo.strDeptCode;
                        clsPatADTLog.strPatientID = clsTransferInfo.strPatientID;
                        clsPatADTLog.strWardCode = clsTransferInfo.strWardCode;
                        clsRulesPatADTLog.InsertPatAdtLog(clsPatADTLog);

                        // Same extra entry as on admission: Discharged gives LeaveCmdCancelled and
                        // NotArrived gives TransCmdCancelled.
                        if (clsTransferInfo.ePatientCondition == IHDEnumPatientStatus.Discharged
                            || clsTransferInfo.ePatientCondition == IHDEnumPatientStatus.NotArrived)
                        {
                            IHDPatAdtLog clsPatADTLog1 = new IHDPatAdtLog();
                            clsPatADTLog1.strPatientID = clsTransferInfo.strPatientID;
                            clsPatADTLog1.nVisitID = clsTransferInfo.nVisitID;
                            clsPatADTLog1.dtLogDateTime = clsTransferInfo.dtAdmWardDateTime;
                            clsPatADTLog1.strWardCode = clsTransferInfo.strWardCode;
                            clsPatADTLog1.strDeptCode = clsTransferInfo.strDeptCode;
                            switch (clsTransferInfo.ePatientCondition)
                            {
                                case IHDEnumPatientStatus.Discharged:
                                    clsPatADTLog1.eAction = IHDEnumPatStatusChg.LeaveCmdCancelled;
                                    break;
                                case IHDEnumPatientStatus.NotArrived:
                                    clsPatADTLog1.eAction = IHDEnumPatStatusChg.TransCmdCancelled;
                                    break;
                                default:
                                    break;
                            }
                            clsRulesPatADTLog.InsertPatAdtLog(clsPatADTLog1);
                        }


                        //删除转科表中相应的记录
                        clsRulesPatInTransferring.DeletePatInTranferring(clsTransferInfo.strPatientID);


                        //更新最近一次转出记录的转入科室
                        if (clsTransferInfo.strDeptTransferredTo != clsTransferInfo.strDeptWantedTransferredTo)
                        {
                            // Runs only when the entered department differs from the requested
                            // one. The last transfer-out record of the visit is fetched, and a
                            // missing record throws. Example: a previous stay closed with target
                            // "A" while strDeptCode is "B" ends with that record's target set to
                            // "B".
                            IHDPatTransferInfo clsPatTransferInfo1 = new IHDPatTransferInfo();
                            clsPatTransferInfo1.nVisitID = clsTransferInfo.nVisitID;
                            clsPatTransferInfo1.strPatientID = clsTransferInfo.strPatientID;
                            nRut = clsRulesPatTransfer.GetPatLastTransferOutInfo(ref clsPatTransferInfo1);
                            if (!(nRut > 0))
                            {
                                throw new IHDWSException(clsTransferInfo.strPatientID + "病人" + clsTransferInfo.nVisitID + "次住院在科记录不存在!");
                            }
                            // Every key field is copied from the fetched record, so the update
                            // changes only strDeptTransferedTo; the first object still identifies
                            // which row to change.
                            IHDPatTransferInfo clsPatientToTransferedInfo = new IHDPatTransferInfo();
                            clsPatientToTransferedInfo.dtAdmissionDateTime = clsPatTransferInfo1.dtAdmissionDateTime;
                            clsPatientToTransferedInfo.dtDischargeDateTime = clsPatTransferInfo1.dtDischargeDateTime;
                            clsPatientToTransferedInfo.nVisitID = clsPatTransferInfo1.nVisitID;
                            clsPatientToTransferedInfo.strDeptStayed = clsPatTransferInfo1.strDeptStayed;
                            clsPatientToTransferedInfo.strDoctorInCharge = clsPatTransferInfo1.strDoctorInCharge;
                            clsPatientToTransferedInfo.strPatientID = clsPatTransferInfo1.strPatientID;
                            clsPatientToTransferedInfo.strDeptTransferedTo = clsTransferInfo.strDeptCode;
                            clsRulesPatTransfer.UpdatePatTransferInfo(clsPatTransferInfo1, clsPatientToTransferedInfo);
                        }
                    }

                    // Same commit rule as admission: bDeal alone decides between commit with 0 and
                    // rollback with 1.
                    if (bDeal)
                    {
                        nReturn = 0;
                        transaction.Commit();
                    }
                    else
                    {
                        nReturn = 1;
                        transaction.Rollback();
                    }
                    this.StopSW("IHDPatient.IHDWSADT.PerformPatTransIn");

                    return nReturn;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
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
        /// 病员转出
        /// </summary>
        /// <param name="strPatID">病员号</param>
        /// <param name="nVisitID">就诊ID</param>
        /// <param name="strDeptCode">转入科室</param>
        /// <param name="dtDischargeDateTime">转出时间</param>
        /// <returns>0成功,1失败</returns>
        public int PerformPatTransOut(string strPatID, int nVisitID, string strDeptCode, DateTime dtDischargeDateTime)
        {
            // Sends a patient out of the current department towards strDeptCode in one
            // transaction. It frees the bed, closes the current stay with the transfer time and
            // target, logs the leave and adds an in-transfer row. It then blanks the placement on
            // the in-hospital row, so the patient stays in hospital but in no ward until
            // PerformPatTransIn runs. CancelPatTransOut reverses these steps.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nReturn = 1;
                    int nRut = 0;
                    bool bDeal = true;



                    //用到的Rule类的声明
                    PatMasterIndexRules clsRulesPatMasterIndex = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                    clsRulesPatMasterIndex.SetValidate(new PatMasterIndexValidate());

                    BedRecRules clsRulesBedRec = new BedRecRules(new BedRecDAO(session));
                    clsRulesBedRec.SetValidate(new BedRecValidate());

                    TransferRules clsRulesPatTransfer = new TransferRules(new TransferDAO(session));
                    clsRulesPatTransfer.SetValidate(new TransferValidate());

                    AdtLogRules clsRulesPatADTLog = new AdtLogRules(new AdtLogDAO(session));
                    clsRulesPatADTLog.SetValidate(new AdtLogValidate());

                    PatsInTransferringRules clsRulesPatInTransferring = new PatsInTransferringRules(new PatsInTransferringDAO(session));
                    clsRulesPatInTransferring.SetValidate(new PatsInTransferringValidate());

                    PatsInHospitalRules clsRulesPatsInHospital = new PatsInHospitalRules(new PatsInHospitalDAO(session));
                    clsRulesPatsInHospital.SetValidate(new PatsInHospitalValidate());



                    //获取在院病人基本信息
                    IHDInPatQry clsInPatQry = new IHDInPatQry();
                    clsInPatQry.strPatientID = strPatID;
                    IHDInPatBasicInfo clsInPatBasicInfo = new IHDInPatBasicInfo();
                    // The in-hospital row supplies ward, bed, current department and condition. A
                    // missing row sets bDeal false and nothing is written.
                    nRut = clsRulesPatMasterIndex.GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);

                    if (nRut > 0)
                    {
                        // A patient with no ward or no bed throws here. Nothing has been written
                        // yet, so the rollback in the catch has nothing to undo.
                        if (clsInPatBasicInfo.strWardCode == null || clsInPatBasicInfo.strWardCode == string.Empty || clsInPatBasicInfo.nBedNo == null)
                        {
                            throw new IHDWSException(clsInPatBasicInfo.strPatientID + "病人未分配床位!");
                        }
                        IHDBedInfo clsBedInfo = new IHDBedInfo();
                        nRut = clsRulesBedRec.GetBedInfoByBedNo(clsInPatBasicInfo.strWardCode, clsInPatBasicInfo.nBedNo.Value, ref clsBedInfo);
                        if (nRut > 0)
                        {
                            // The bed is freed before the stay record is closed. If the stay
                            // lookup below finds nothing, bDeal turns false and the freed bed is
                            // rolled back.
                            clsBedInfo.chBedStatus = '0';
                            nRut = clsRulesBedRec.UpdateBedInfo(clsBedInfo);
                            if (!(nRut > 0))
                            {
                                throw new IHDWSException(clsBedInfo.strWardCode + "病区" + clsBedInfo.nBedNo + "病床不存在!");
                            }
                        }
                        else
                        {
                            bDeal = false;
                        }
                    }
                    else
                    {
                        bDeal = false;
                    }



                    if (bDeal)
                    {
                        IHDPatTransferInfo clsPatTransferInfo = new IHDPatTransferInfo();
                        clsPatTransferInfo.strPatientID = strPatID;
                        clsPatTransferInfo.nVisitID = nVisitID;

                        // The last transfer-in record is the stay being left. Its values are
                        // copied into the second object, with the discharge time set to
                        // dtDischargeDateTime and the target department to strDeptCode; the first
                        // object identifies the row to change.
                        nRut = clsRulesPatTransfer.GetPatLastTransferInInfo(ref clsPatTransferInfo);
                        if (nRut > 0)
                        {
                            IHDPatTransferInfo clsPatientToTransferedInfo = new IHDPatTransferInfo();
                            clsPatientToTransferedInfo.dtAdmissionDateTime = clsPatTransferInfo.dtAdmissionDateTime;
                            clsPatientToTransferedInfo.dtDischargeDateTime = dtDischargeDateTime;
                            clsPatientToTransferedInfo.nVisitID = clsPatTransferInfo.nVisitID;
                            clsPatientToTransferedInfo.strDeptStayed = clsPatTransferInfo.strDeptStayed;
                            clsPatientToTransferedInfo.strDoctorInCharge = clsPatTransferInfo.strDoctorInCharge;
                            clsPatientToTransferedInfo.strPatientID = clsPatTransferInfo.strPatientID;
                            clsPatientToTransferedInfo.strDeptTransferedTo = strDeptCode;
                            nRut = clsRulesPatTransfer.UpdatePatTransferInfo(clsPatTransferInfo, clsPatientToTransferedInfo);
                            if (!(nRut > 0))
                            {
                                // An update that matches nothing throws, undoing the bed change.
                                throw new IHDWSException(strPatID + "病人在科记录不存在");
                            }
                        }
                        else
                        {
                            bDeal = false;
                        }
                        
                    }


                    if (bDeal)
                    {
                        //插入交换日志
                        IHDPatAdtLog clsPatADTLog = new IHDPatAdtLog();
                        // InitLeaveExec is the action CancelPatTransOut searches for when undoing
                        // this step. The entry is dated with the transfer time and carries the
                        // department and ward being left.
                        clsPatADTLog.eAction = IHDEnumPatStatusChg.InitLeaveExec;
                        clsPatADTLog.dtLogDateTime = dtDischargeDateTime;
                        clsPatADTLog.nVisitID = nVisitID;
                        clsPatADTLog.strDeptCode = clsInPatBasicInfo.strDeptCode;
                        clsPatADTLog.strPatientID = strPatID;
                        clsPatADTLog.strWardCode = clsInPatBasicInfo.strWardCode;
                        clsRulesPatADTLog.InsertPatAdtLog(clsPatADTLog);

                        // Same extra entry as on discharge: Discharged gives LeaveReportCanceled
                        // and NotArrived gives ReportCanceled. CancelPatTransOut reads this back
                        // to restore the condition.
                        if (clsInPatBasicInfo.ePatCondition == IHDEnumPatientStatus.Discharged
                            || clsInPatBasicInfo.ePatCondition == IHDEnumPatientStatus.NotArrived)
                        {
                            IHDPatAdtLog clsPatADTLog1 = new IHDPatAdtLog();
                            clsPatADTLog1.strPatientID = strPatID;
                            clsPatADTLog1.nVisitID = nVisitID;
                            clsPatADTLog1.dtLogDateTime = dtDischargeDateTime;
                            clsPatADTLog1.strWardCode = clsInPatBasicInfo.strWardCode;
                            clsPatADTLog1.strDeptCode = clsInPatBasicInfo.strDeptCode;
                            switch (clsInPatBasicInfo.ePatCondition)
                            {
                                case IHDEnumPatientStatus.Discharged:
                                    clsPatADTLog1.eAction = IHDEnumPatStatusChg.LeaveReportCanceled;
                                    break;
                                case IHDEnumPatientStatus.NotArrived:
                                    clsPatADTLog1.eAction = IHDEnumPatStatusChg.ReportCanceled;
                                    break;
                                default:
                                    break;
                            }
                            clsRulesPatADTLog.InsertPatAdtLog(clsPatADTLog1);
                        }


                        // The in-transfer row records source department, target department and
                        // transfer time. PerformPatTransIn deletes it when the patient arrives,
                        // and CancelPatTransOut deletes it when the move is undone. It reads the
                        // source department from clsInPatBasicInfo before that field is nulled
                        // below.
                        IHDPatsInTransferring clsPatsInTranferring = new IHDPatsInTransferring();
                        clsPatsInTranferring.dtTransferDateTime = dtDischargeDateTime;
                        clsPatsInTranferring.strDeptTransferredFrom = clsInPatBasicInfo.strDeptCode;
                        clsPatsInTranferring.strDeptTransferredTo = strDeptCode;
                        clsPatsInTranferring.strPatientID = strPatID;
                        clsRulesPatInTransferring.InsertPatInTranferring(clsPatsInTranferring);

                        // Clearing the placement and resetting the condition to In leaves the
                        // in-hospital row present but unplaced. The order matters: the log entries
                        // and in-transfer row above have already read department and ward from
                        // this object, and both would be null after these lines.
                        clsInPatBasicInfo.nBedNo = null;
                        clsInPatBasicInfo.strWardCode = null;
                        clsInPatBasicInfo.ePatCondition = IHDEnumPatientStatus.In;
                        clsInPatBasicInfo.dtAdmWardDateTime = null;
                        clsInPatBasicInfo.strDeptCode = null;
                        clsInPatBasicInfo.strDoctorInCharge = null;
                        clsRulesPatsInHospital.UpdateInPatBasicInfo(clsInPatBasicInfo);

                        nReturn = 0;
                        transaction.Commit();
                    }
                    else
                    {
                        nReturn = 1;
                        transaction.Rollback();
                    }

                    this.StopSW("IHDPatient.IHDWSADT.PerformPatTransOut");

                    return nReturn;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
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
        /// 撤消病员出院
        /// </summary>
        /// <param name="strPatID">病人ID</param>
        /// <param name="nVisitID">就诊ID</param>
        /// <param name="strDeptCode">病人当前科室</param>
        /// <param name="nBedNo">病人的床位号</param>
        /// <returns>成功0，失败 1</returns>
        public int CancelPatDischarge(string strPatID, int nVisitID, string strDeptCode, int nBedNo)
        {
            // Undoes a discharge in one transaction. It deletes the leave log entries and
            // recreates the in-hospital row in strDeptCode and bed nBedNo with fresh money totals.
            // It then clears the discharge fields on the visit, reopens the last stay record and
            // marks the bed occupied. Unlike the forward operations it has no return-1 path: any
            // missing row throws and rolls everything back.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nReturn = 1;
                    int nRut = 0;

                    //用到的Rule类的声明
                    AdtLogRules clsRulesPatADTLog = new AdtLogRules(new AdtLogDAO(session));
                    clsRulesPatADTLog.SetValidate(new AdtLogValidate());

                    PatMasterIndexRules clsRulesPatMasterIndex = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                    clsRulesPatMasterIndex.SetValidate(new PatMasterIndexValidate());

                    PrepaymentRcptRules clsRulesPrepaymentRcpt = new PrepaymentRcptRules(new PrepaymentRcptDAO(session));
                    clsRulesPrepaymentRcpt.SetValidate(new PrepaymentRcptValidate());

                    InpBillDetailRules clsRulesInpBillDetail = new InpBillDetailRules(new InpBillDetailDAO(session));
                    clsRulesInpBillDetail.SetValidate(new InpBillDetailValidate());

                    DeptVsWardRules clsRulesDeptVsWard = new DeptVsWardRules(new DeptVsWardDAO(session));
                    clsRulesDeptVsWard.SetValidate(new DeptVsWardValidate());

                    TransferRules clsRulesPatTransfer = new TransferRules(new TransferDAO(session));
                    clsRulesPatTransfer.SetValidate(new TransferValidate());

                    PatsInHospitalRules clsRulesPatsInHospital = new PatsInHospitalRules(new PatsInHospitalDAO(session));
                    clsRulesPatsInHospital.SetValidate(new PatsInHospitalValidate());

                    BedRecRules clsRulesBedRec = new BedRecRules(new BedRecDAO(session));
                    clsRulesBedRec.SetValidate(new BedRecValidate());



                    //删除离院通知
                    IHDEnumPatStatusChg[] arrEnumPatStatusChg = {IHDEnumPatStatusChg.LeaveReport,
                                                                IHDEnumPatStatusChg.LeaveHospital,
                                                                IHDEnumPatStatusChg.LeaveByDoctorOrder};
                    // The list holds the three leave actions PerformPatDischarg can write, so the
                    // entry is matched whichever disposition was used.
                    IHDEnumPatStatusChgList listPatStatusChg = new IHDEnumPatStatusChgList();
                    listPatStatusChg.AddRange(arrEnumPatStatusChg);
                    IHDPatAdtLog clsPatADTLog = new IHDPatAdtLog();
                    // SearchPatAdtLog fills one log record through the ref parameter. When nothing
                    // is found, nothing is deleted and the method carries on; clsPatADTLog is
                    // still read later for the billing time.
                    nRut = clsRulesPatADTLog.SearchPatAdtLog(strPatID, nVisitID, listPatStatusChg, ref clsPatADTLog);
                    if (nRut > 0)
                    {
                        // The record is deleted, but the in-memory object keeps being used: its
                        // dtLogDateTime becomes the restored row's billing time further down.
                        clsRulesPatADTLog.DeletePatAdtLog(clsPatADTLog);
                    }



                    //删除离院登记
                    arrEnumPatStatusChg = new IHDEnumPatStatusChg[] { IHDEnumPatStatusChg.ReportCanceled,
                                                                      IHDEnumPatStatusChg.LeaveReportCanceled};
                    listPatStatusChg = new IHDEnumPatStatusChgList();
                    listPatStatusChg.AddRange(arrEnumPatStatusChg);
                    IHDPatAdtLog clsPatADTLog1 = new IHDPatAdtLog();
                    // Finds the cancellation entry PerformPatDischarg wrote for a Discharged or
                    // NotArrived patient. Its eAction is read after deletion to choose the
                    // restored condition.
                    nRut = clsRulesPatADTLog.SearchPatAdtLog(strPatID, nVisitID, listPatStatusChg, ref clsPatADTLog1);
                    if (nRut > 0)
                    {
                        clsRulesPatADTLog.DeletePatAdtLog(clsPatADTLog1);
                    }



                    //更新病人首页信息表中出院时间
                    IHDPatVisitQry clsVisitQry = new IHDPatVisitQry();
                    clsVisitQry.strPatientID = strPatID;
                    clsVisitQry.nVisitID = nVisitID;
                    IHDPatVisitInfoList clsPatVisitInfoList = new IHDPatVisitInfoList();
                    // The visit must exist. It supplies the admission time and doctor for the
                    // restored row and is updated further down.
                    nRut = clsRulesPatMasterIndex.GetPatVisitInfo(clsVisitQry, ref clsPatVisitInfoList);
                    if (!(nRut > 0))
                    {
                        throw new IHDWSException(clsVisitQry.strPatientID + "病人不在住院病人表中!");
                    }
                    IHDPatVisitInfo clsPatVisitInfo = clsPatVisitInfoList[0];



                    //获取预交款的总额
                    double dPrepayments = 0;
                    // Money totals are computed afresh, since PerformPatDischarg deleted the
                    // in-hospital row that held them. Prepayments are summed by patient ID only,
                    // while cost and charge below are summed for this patient and visit.
                    clsRulesPrepaymentRcpt.GetPrepaymentRcptAmount(strPatID, ref dPrepayments);



                    //重新计算费用合计
                    double dblCost = 0;
                    double dblCharge = 0;
                    // GetInpBillSum returns cost and charge through the two ref doubles, both
                    // starting at 0; its return value is not checked.
                    clsRulesInpBillDetail.GetInpBillSum(strPatID, nVisitID, ref dblCost, ref dblCharge);



                    //获取科室对应的病区
                    string strWard = string.Empty;
                    // Only strDeptCode is passed in, so the ward is derived from the department,
                    // and a department with no ward throws. This ward and nBedNo together select
                    // the bed to occupy.
                    nRut = clsRulesDeptVsWard.GetWardCodeByDeptCode(strDeptCode, ref strWard);
                    if (!(nRut > 0))
                        throw new IHDWSException(strDeptCode + "科室不存在对应病区!");



                    //恢复在院病人信息和入科状态
                    IHDPatTransferInfo clsPatTransferInfo = new IHDPatTransferInfo();
                    clsPatTransferInfo.strPatientID = strPatID;
                    clsPatTransferInfo.nVisitID = nVisitID;
                    // The last transfer-out record of the visit is required, and a missing record
                    // throws. Its admission time becomes the restored row's ward admission time.
                    nRut = clsRulesPatTransfer.GetPatLastTransferOutInfo(ref clsPatTransferInfo);
                    if (!(nRut > 0))
                    {
                        throw new IHDWSException(strPatID + "病人无最近一次转出的记录!");
                    }
                    // The in-hospital row is rebuilt from scratch. Placement comes from the
                    // parameters and the derived ward, times and doctor from the visit and stay
                    // records, and money from the sums above.
                    IHDInPatBasicInfo clsPatInfo = new IHDInPatBasicInfo();
                    clsPatInfo.strPatientID = strPatID;
                    clsPatInfo.nVisitID = nVisitID;
                    clsPatInfo.strWardCode = strWard;
                    clsPatInfo.strDeptCode = strDeptCode;
                    clsPatInfo.nBedNo = nBedNo;
                    clsPatInfo.dtAdmissionDateTime = clsPatVisitInfo.dtAdmissionDateTime;
                    clsPatInfo.dtAdmWardDateTime = clsPatTransferInfo.dtAdmissionDateTime;
                    clsPatInfo.strDoctorInCharge = clsPatVisitInfo.strDoctorInCharge;
                    clsPatInfo.dPrepayments = dPrepayments;
                    clsPatInfo.dTotalCharges = dblCharge;
                    clsPatInfo.dTotalCosts = dblCost;
                    // The condition comes from the cancellation entry found above. Example:
                    // LeaveReportCanceled restores Discharged, ReportCanceled restores NotArrived,
                    // and any other action restores In.
                    switch (clsPatADTLog1.eAction)
                    {
                        case IHDEnumPatStatusChg.LeaveReportCanceled:
                            clsPatInfo.ePatCondition = IHDEnumPatientStatus.Discharged;
                            break;
                        case IHDEnumPatStatusChg.ReportCanceled:
                            clsPatInfo.ePatCondition = IHDEnumPatientStatus.NotArrived;
                            break;
                        default:
                            clsPatInfo.ePatCondition = IHDEnumPatientStatus.In;
                            break;
                    }
                    // The billing time is the deleted leave entry's log time, which
                    // PerformPatDischarg set to the discharge time.
                    clsPatInfo.dtBillingDateTime = clsPatADTLog.dtLogDateTime;
                    clsRulesPatsInHospital.InsertInPatBasicInfo(clsPatInfo);


                    //将出院登记撤消
                    clsPatVisitInfo.dtDischargeDateTime = null;
                    // PerformPatDischarg set these discharge fields; nulling all three marks the
                    // visit as open again. A failed update throws.
                    clsPatVisitInfo.strDeptDischargeFrom = null;
                    clsPatVisitInfo.chDischargeDisposition = null;
                    nRut = clsRulesPatMasterIndex.UpdatePatVisitInfo(clsPatVisitInfo);
                    if (!(nRut > 0))
                    {
                        throw new IHDWSException(clsPatVisitInfo.strPatientID + "病人不在在院病人表中!");
                    }


                    //恢复科室转入状态
                    IHDPatTransferInfo clsPatTransferInfo1 = new IHDPatTransferInfo();
                    clsPatTransferInfo1.strPatientID = strPatID;
                    clsPatTransferInfo1.nVisitID = nVisitID;
                    // The last transfer-in record is reopened by nulling its discharge time. Its
                    // other fields, including strDeptTransferedTo and strDeptNameStayed, are
                    // copied unchanged; a missing record or failed update throws.
                    nRut = clsRulesPatTransfer.GetPatLastTransferInInfo(ref clsPatTransferInfo1);
                    if (!(nRut > 0))
                    {
                        throw new IHDWSException(strPatID + "病人无最近一次转入的记录!");
                    }
                    IHDPatTransferInfo clsPatientToTransferedInfo = new IHDPatTransferInfo();
                    clsPatientToTransferedInfo.dtAdmissionDateTime = clsPatTransferInfo1.dtAdmissionDateTime;
                    clsPatientToTransferedInfo.nVisitID = clsPatTransferInfo1.nVisitID;
                    clsPatientToTransferedInfo.strDeptStayed = clsPatTransferInfo1.strDeptStayed;
                    clsPatientToTransferedInfo.strDeptTransferedTo = clsPatTransferInfo1.strDeptTransferedTo;
                    clsPatientToTransferedInfo.strDoctorInCharge = clsPatTransferInfo1.strDoctorInCharge;
                    clsPatientToTransferedInfo.strPatientID = clsPatTransferInfo1.strPatientID;
                    clsPatientToTransferedInfo.strDeptNameStayed = clsPatTransferInfo1.strDeptNameStayed;
                    clsPatientToTransferedInfo.dtDischargeDateTime = null;
                    nRut = clsRulesPatTransfer.UpdatePatTransferInfo(clsPatTransferInfo1, clsPatientToTransferedInfo);
                    if(!(nRut>0))
                    {
                        throw new IHDWSException(strPatID + "病人更新最近一次转入的记录失败!");
                    }


                    //更改床位状态
                    IHDBedInfo clsBedInfo = new IHDBedInfo();
                    // The bed is looked up in the ward derived from strDeptCode and set to '1',
                    // the value admission uses for an occupied bed. A bed missing from that ward
                    // throws.
                    nRut = clsRulesBedRec.GetBedInfoByBedNo(strWard, nBedNo, ref clsBedInfo);
                    if(!(nRut>0))
                    {
                        throw new IHDWSException(strWard + "病区" + nBedNo + "病床不存在!");
                    }
                    clsBedInfo.chBedStatus='1';
                    nRut = clsRulesBedRec.UpdateBedInfo(clsBedInfo);
                    if (!(nRut > 0))
                    {
                        throw new IHDWSException(strWard + "病区" + nBedNo + "病床不存在!");
                    }
                    // Every step above either succeeded or threw, so reaching this line always
                    // commits and returns 0.
                    nReturn = 0;
                    transaction.Commit();

                    this.StopSW("IHDPatient.IHDWSADT.CancelPatDischarge");

                    return nReturn;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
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
        /// 病人转入登记撤消
        /// </summary>
        /// <param name="strPatID">病员号</param>
        /// <param name="nVisitID">就诊ID</param>
        /// <returns>0成功 1失败</returns>
        public int CancelPatTransIn(string strPatID, int nVisitID)
        {
            // Undoes the arrival in a department made by PerformPatNewIn or PerformPatTransIn, in
            // one transaction. It removes the arrival log entries, frees the bed and blanks ward,
            // bed and department on the in-hospital row. It then deletes the last stay record and
            // recreates the in-transfer row. IsCancelPatTransIn reports whether orders or billing
            // make this cancellation invalid.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nReturn = 1;
                    int nRut = 0;

                    //用到的Rule类的声明
                    AdtLogRules clsRulesPatADTLog = new AdtLogRules(new AdtLogDAO(session));
                    clsRulesPatADTLog.SetValidate(new AdtLogValidate());

                    PatMasterIndexRules clsRulesPatMasterIndex = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                    clsRulesPatMasterIndex.SetValidate(new PatMasterIndexValidate());

                    BedRecRules clsRulesBedRec = new BedRecRules(new BedRecDAO(session));
                    clsRulesBedRec.SetValidate(new BedRecValidate());

                    PatsInHospitalRules clsRulesPatsInHospital = new PatsInHospitalRules(new PatsInHospitalDAO(session));
                    clsRulesPatsInHospital.SetValidate(new PatsInHospitalValidate());

                    TransferRules clsRulesPatTransfer = new TransferRules(new TransferDAO(session));
                    clsRulesPatTransfer.SetValidate(new TransferValidate());

                    PatsInTransferringRules clsRulesPatInTransferring = new PatsInTransferringRules(new PatsInTransferringDAO(session));
                    clsRulesPatInTransferring.SetValidate(new PatsInTransferringValidate());



                    //AdtLog表中的数据中：[11C：转入登记][11D：出院登记]，
                    //删除这两个状态的记录
                    IHDEnumPatStatusChg[] arrEnumPatStatusChg = {IHDEnumPatStatusChg.Enter,
                                                                IHDEnumPatStatusChg.Transfer};
                    // Enter and Transfer are the actions written by PerformPatNewIn and
                    // PerformPatTransIn respectively. Whichever one is found decides below how the
                    // in-transfer row is rebuilt.
                    IHDEnumPatStatusChgList listPatStatusChg = new IHDEnumPatStatusChgList();
                    listPatStatusChg.AddRange(arrEnumPatStatusChg);
                    IHDPatAdtLog clsPatADTLog = new IHDPatAdtLog();
                    // The found entry is deleted, but its eAction is still read after the
                    // deletion.
                    nRut = clsRulesPatADTLog.SearchPatAdtLog(strPatID, nVisitID, listPatStatusChg, ref clsPatADTLog);
                    if (nRut > 0)
                    {
                        clsRulesPatADTLog.DeletePatAdtLog(clsPatADTLog);
                    }



                    //AdtLog表中的数据中：[03A：入院][04B:退院]，
                    //删除这两个状态的记录
                    arrEnumPatStatusChg = new IHDEnumPatStatusChg[] { IHDEnumPatStatusChg.TransCmdCancelled,
                                                                      IHDEnumPatStatusChg.LeaveCmdCancelled};
                    listPatStatusChg = new IHDEnumPatStatusChgList();
                    listPatStatusChg.AddRange(arrEnumPatStatusChg);
                    IHDPatAdtLog clsPatADTLog1 = new IHDPatAdtLog();
                    // Matches the extra entry an arrival writes for a Discharged or NotArrived
                    // patient; if none exists, nothing is deleted.
                    nRut = clsRulesPatADTLog.SearchPatAdtLog(strPatID, nVisitID, listPatStatusChg, ref clsPatADTLog1);
                    if (nRut > 0)
                    {
                        clsRulesPatADTLog.DeletePatAdtLog(clsPatADTLog1);
                    }



                    //更新在院病人基本信息：
                    //DeptCode(科室)
                    //WardCode(病区)
                    //BedNo(床位)
                    //对应到在院病人表中的数据查询条件为[PatientID(病人号)] 
                    IHDInPatQry clsInPatQry = new IHDInPatQry();
                    clsInPatQry.strPatientID = strPatID;
                    IHDInPatBasicInfo clsInPatBasicInfo = new IHDInPatBasicInfo();
                    // The in-hospital row must exist and have a ward and bed, or the call throws.
                    // This method has no return-1 path.
                    nRut = clsRulesPatMasterIndex.GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);
                    if (nRut <= 0)
                    {
                        throw new IHDWSException(clsInPatQry.strPatientID + "病人不在在院病人表中!");
                    }
                    if (clsInPatBasicInfo.strWardCode == null || clsInPatBasicInfo.strWardCode == string.Empty || clsInPatBasicInfo.nBedNo == null)
                    {
                        throw new IHDWSException(clsInPatBasicInfo.strPatientID + "病人未分配床位!");
                    }
                    IHDBedInfo clsBedInfo = new IHDBedInfo();
                    nRut = clsRulesBedRec.GetBedInfoByBedNo(clsInPatBasicInfo.strWardCode, clsInPatBasicInfo.nBedNo.Value, ref clsBedInfo);
                    if (nRut <= 0)
                    {
                        throw new IHDWSException(clsInPatBasicInfo.strWardCode + "病区" + clsInPatBasicInfo.nBedNo + "病床不存在!");
                    }
                    // Freeing the bed throws when the bed is missing, instead of clearing a flag
                    // as the forward methods do.
                    clsBedInfo.chBedStatus = '0';
                    nRut = clsRulesBedRec.UpdateBedInfo(clsBedInfo);
                    if (!(nRut > 0))
                    {
                        throw new IHDWSException(clsBedInfo.strWardCode + "病区" + clsBedInfo.nBedNo + "病床不存在!");
                    }
                    // Only ward, bed and department are cleared. Doctor, ward admission time and
                    // condition stay as the arrival set them.
                    clsInPatBasicInfo.strWardCode = null;
                    clsInPatBasicInfo.nBedNo = null;
                    clsInPatBasicInfo.strDeptCode = null;
                    nRut = clsRulesPatsInHospital.UpdateInPatBasicInfo(clsInPatBasicInfo);
                    if (nRut <= 0)
                    {
                        throw new IHDWSException(clsInPatBasicInfo.strPatientID + "病人不在在院病人表中!");
                    }



                    //删除数据表中的对应病人对象,
                    //数据表的查询条件为[PatientID(病人号)] and [VisitID(就诊次数)]
                    //以及[AdmissionDateTime(转入时间)]为最大值
                    IHDPatTransferInfo clsPatTransferInfo = new IHDPatTransferInfo();
                    clsPatTransferInfo.strPatientID = strPatID;
                    clsPatTransferInfo.nVisitID = nVisitID;
                    // The last transfer-in record is the stay the arrival opened. It is deleted
                    // outright rather than closed, and the delete's result is not checked.
                    nRut = clsRulesPatTransfer.GetPatLastTransferInInfo(ref clsPatTransferInfo);
                    if (!(nRut > 0))
                    {
                        throw new IHDWSException(strPatID + "病人最近一次入科记录不存在!");
                    }
                    nRut = clsRulesPatTransfer.DeletePatTransferInfo(clsPatTransferInfo);


                    //AdtLog表中的数据中：[11C：转入登记]，
                    //则更新PatsInTransferring表
                    IHDPatsInTransferring clsPatsInTranferring = new IHDPatsInTransferring();
                    // Example for Enter: the rebuilt row has no source department, uses the
                    // deleted stay's admission time as transfer time, and takes the deleted stay's
                    // department as destination. The pending row therefore points back at the
                    // department just left.
                    if (clsPatADTLog.eAction == IHDEnumPatStatusChg.Enter)
                    {
                        clsPatsInTranferring.strDeptTransferredFrom = null;
                        clsPatsInTranferring.dtTransferDateTime = clsPatTransferInfo.dtAdmissionDateTime;
                        clsPatsInTranferring.strDeptTransferredTo = clsPatTransferInfo.strDeptStayed;
                        clsPatsInTranferring.strPatientID = strPatID;
                    }
                    //AdtLog表中的数据中：[11D：出院登记]，
                    //则更新PatsInTransferring表
                    if (clsPatADTLog.eAction == IHDEnumPatStatusChg.Transfer)
                    {
                        IHDPatTransferInfo clsPatTransferInfo1 = new IHDPatTransferInfo();
                        clsPatTransferInfo1.strPatientID = strPatID;
                        clsPatTransferInfo1.nVisitID = nVisitID;
                        // For Transfer, the row is rebuilt from the previous stay's record: its
                        // department as source, its discharge time as transfer time and its target
                        // department as destination. This mirrors the row PerformPatTransOut
                        // inserted. The lookup result is not checked.
                        nRut = clsRulesPatTransfer.GetPatLastTransferOutInfo(ref clsPatTransferInfo1);

                        clsPatsInTranferring.strDeptTransferredFrom = clsPatTransferInfo1.strDeptStayed;
                        clsPatsInTranferring.dtTransferDateTime = clsPatTransferInfo1.dtDischargeDateTime;
                        clsPatsInTranferring.strDeptTransferredTo = clsPatTransferInfo1.strDeptTransferedTo;
                        clsPatsInTranferring.strPatientID = strPatID;
                    }
                    // A single in-transfer row is inserted after the two branches, carrying
                    // whichever fields they set.
                    clsRulesPatInTransferring.InsertPatInTranferring(clsPatsInTranferring);




                    nReturn = 0;
                    transaction.Commit();

                    this.StopSW("IHDPatient.IHDWSADT.CancelPatTransIn");

                    return nReturn;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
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
        /// 病人转出登记撤消
        /// </summary>
        /// <param name="strPatID">病员号</param>
        /// <param name="nVisitID">就诊ID</param>
        /// <param name="strWardCode">病区</param>
        /// <param name="nBedNo">床位</param>
        /// <returns>0成功，1失败</returns>
        public int CancelPatTransOut(string strPatID, int nVisitID, string strWardCode, int nBedNo)
        {
            // Undoes PerformPatTransOut in one transaction. It deletes the InitLeaveExec entry and
            // its companion cancellation entry, removes the in-transfer row and reopens the last
            // stay. It then marks the bed given by strWardCode and nBedNo occupied and restores
            // ward, bed, department, ward admission time and condition on the in-hospital row. Any
            // missing row throws.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction()) 
            {
                try 
                {
                    this.StartSW();

                    int nReturn = 1;
                    int nRut = 0;

                    //用到的Rule类的声明
                    AdtLogRules clsRulesPatADTLog = new AdtLogRules(new AdtLogDAO(session));
                    clsRulesPatADTLog.SetValidate(new AdtLogValidate());

                    PatsInTransferringRules clsRulesPatsInTransferring = new PatsInTransferringRules(new PatsInTransferringDAO(session));
                    clsRulesPatsInTransferring.SetValidate(new PatsInTransferringValidate());

                    TransferRules clsRulesPatTransfer = new TransferRules(new TransferDAO(session));
                    clsRulesPatTransfer.SetValidate(new TransferValidate());

                    BedRecRules clsRulesBedRec = new BedRecRules(new BedRecDAO(session));
                    clsRulesBedRec.SetValidate(new BedRecValidate());

                    PatMasterIndexRules clsRulesPatMasterIndex = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                    clsRulesPatMasterIndex.SetValidate(new PatMasterIndexValidate());


                    PatsInHospitalRules clsRulesPatsInHospital = new PatsInHospitalRules(new PatsInHospitalDAO(session));
                    clsRulesPatsInHospital.SetValidate(new PatsInHospitalValidate());


                    //AdtLog表中的数据中：[出科登记]，
                    //删除该状态的记录
                    IHDEnumPatStatusChg[] arrEnumPatStatusChg ={IHDEnumPatStatusChg.InitLeaveExec};
                    // InitLeaveExec is the action PerformPatTransOut logged. It is deleted when
                    // found, and no error is raised when it is not.
                    IHDEnumPatStatusChgList listPatStatusChg = new IHDEnumPatStatusChgList();
                    listPatStatusChg.AddRange(arrEnumPatStatusChg);
                    IHDPatAdtLog clsPatADTLog = new IHDPatAdtLog();
                    nRut = clsRulesPatADTLog.SearchPatAdtLog(strPatID, nVisitID, listPatStatusChg, ref clsPatADTLog);
                    if (nRut > 0)
                    {
                        clsRulesPatADTLog.DeletePatAdtLog(clsPatADTLog);
                    }



                    //删除这两个状态的记录
                    arrEnumPatStatusChg = new IHDEnumPatStatusChg[] { IHDEnumPatStatusChg.ReportCanceled,
                                                                      IHDEnumPatStatusChg.LeaveReportCanceled};
                    listPatStatusChg = new IHDEnumPatStatusChgList();
                    listPatStatusChg.AddRange(arrEnumPatStatusChg);
                    IHDPatAdtLog clsPatADTLog1 = new IHDPatAdtLog();
                    // This entry's eAction, read after deletion, chooses the condition restored
                    // further down.
                    nRut = clsRulesPatADTLog.SearchPatAdtLog(strPatID, nVisitID, listPatStatusChg, ref clsPatADTLog1);
                    if (nRut > 0)
                    {
                        clsRulesPatADTLog.DeletePatAdtLog(clsPatADTLog1);
                    }



                    //将病人从转科中移除
                    clsRulesPatsInTransferring.DeletePatInTranferring(strPatID);



                    //更新最后的入科记录
                    IHDPatTransferInfo clsPatTransferInfo = new IHDPatTransferInfo();
                    clsPatTransferInfo.strPatientID = strPatID;
                    clsPatTransferInfo.nVisitID = nVisitID;
                    // Just above, the in-transfer row is deleted by patient ID. The stay closed by
                    // the transfer-out is the last transfer-in record; reopening it nulls its
                    // discharge time and target department and keeps its other fields.
                    nRut = clsRulesPatTransfer.GetPatLastTransferInInfo(ref clsPatTransferInfo);
                    if(!(nRut>0))
                    {
                        throw new IHDWSException(strPatID + "病人最近一次入科记录不存在!");
                    }
                    IHDPatTransferInfo clsPatientToTransferedInfo = new IHDPatTransferInfo();
                    clsPatientToTransferedInfo.dtAdmissionDateTime = clsPatTransferInfo.dtAdmissionDateTime;
                    clsPatientToTransferedInfo.nVisitID = clsPatTransferInfo.nVisitID;
                    clsPatientToTransferedInfo.strDeptStayed = clsPatTransferInfo.strDeptStayed;
                    clsPatientToTransferedInfo.strDoctorInCharge = clsPatTransferInfo.strDoctorInCharge; 
                    clsPatientToTransferedInfo.strPatientID = clsPatTransferInfo.strPatientID;
                    clsPatientToTransferedInfo.dtDischargeDateTime = null;
                    clsPatientToTransferedInfo.strDeptTransferedTo = null;
                    nRut = clsRulesPatTransfer.UpdatePatTransferInfo(clsPatTransferInfo, clsPatientToTransferedInfo);
                    if(!(nRut>0))
                    {
                        throw new IHDWSException(strPatID + "病人更新最近一次入科记录失败!");
                    }



                    //更新床位状态
                    IHDBedInfo clsBedInfo = new IHDBedInfo();
                    // The bed comes from the parameters rather than stored data, since
                    // PerformPatTransOut blanked the in-hospital ward and bed. A bed missing from
                    // that ward throws.
                    nRut = clsRulesBedRec.GetBedInfoByBedNo(strWardCode, nBedNo, ref clsBedInfo);
                    if (!(nRut > 0))
                    {
                        throw new IHDWSException(strWardCode + "病区" + nBedNo + "病床不存在!");
                    }
                    clsBedInfo.chBedStatus = '1';
                    nRut = clsRulesBedRec.UpdateBedInfo(clsBedInfo);
                    if (!(nRut > 0))
                    {
                        throw new IHDWSException(clsBedInfo.strWardCode + "病区" + clsBedInfo.nBedNo + "病床不存在!");
                    }
                    IHDInPatQry clsInPatQry = new IHDInPatQry();
                    clsInPatQry.strPatientID = strPatID;
                    IHDInPatBasicInfo clsInPatBasicInfo = new IHDInPatBasicInfo();
                    nRut = clsRulesPatMasterIndex.GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);
                    if (nRut <= 0)
                    {
                        throw new IHDWSException(clsInPatQry.strPatientID + "病人不在在院病人表中!");
                    }
                    // The department is taken from the bed's own record rather than a parameter,
                    // and the ward admission time from the reopened stay.
                    clsInPatBasicInfo.strWardCode = strWardCode;
                    clsInPatBasicInfo.nBedNo = nBedNo;
                    clsInPatBasicInfo.strDeptCode = clsBedInfo.strDeptCode;
                    clsInPatBasicInfo.dtAdmWardDateTime = clsPatTransferInfo.dtAdmissionDateTime;
                    // Example: a LeaveReportCanceled entry restores Discharged, ReportCanceled
                    // restores NotArrived, and any other value restores In. CancelPatDischarge
                    // uses the same mapping.
                    switch (clsPatADTLog1.eAction)
                    {
                        case IHDEnumPatStatusChg.LeaveReportCanceled:
                            clsInPatBasicInfo.ePatCondition = IHDEnumPatientStatus.Discharged;
                            break;
                        case IHDEnumPatStatusChg.ReportCanceled:
                            clsInPatBasicInfo.ePatCondition = IHDEnumPatientStatus.NotArrived;
                            break;
                        default:
                            clsInPatBasicInfo.ePatCondition = IHDEnumPatientStatus.In;
                            break;
                    }
                    // A failed update throws. Reaching the commit means every step succeeded.
                    nRut = clsRulesPatsInHospital.UpdateInPatBasicInfo(clsInPatBasicInfo);
                    if (!(nRut > 0))
                    {
                        throw new IHDWSException(clsInPatQry.strPatientID + "病人更新在院病人信息失败!");
                    }
                    
                    nReturn = 0;
                    transaction.Commit();

                    this.StopSW("IHDPatient.IHDWSADT.CancelPatTransOut");

                    return nReturn;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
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
        /// 插入等待病床病人
        /// </summary>
        /// <param name="clsIHDWaitBedPats">插入等待病床病人</param>
        /// <param name="nWaitNo">输出病人的候床排号</param>
        /// <returns>0成功,1失败</returns>
        public int InsertWaitBedPats(IHDWaitBedPats clsIHDWaitBedPats, ref int nWaitNo)
        {
            // Adds a patient to the bed waiting list in a transaction, and the rule returns the
            // queue number through nWaitNo. The insert's integer result is not examined, so any
            // call that does not throw commits and returns 0.
            ISession session = NHibernateDatabaseFactory.GetISession(); 
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    
                    int nReturn = 1;
                    WaitBedPatsRulse clsRulesWaitBedPats = new WaitBedPatsRulse(new DataDeal.WaitBedPatsDAO(session));
                    clsRulesWaitBedPats.SetValidate(new DataDeal.IHDADT.WaitBedPatsValidate());
                    clsRulesWaitBedPats.InsertWaitBedPats(clsIHDWaitBedPats, ref nWaitNo);
                    nReturn = 0;
                    transaction.Commit();

                    this.StopSW("IHDPatient.IHDWSADT.InsertWaitBedPats");

                    return nReturn;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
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
        /// 更新等待病床病人
        /// </summary>
        /// <param name="clsIHDWaitBedPats">更新等待病床病人</param>
        /// <returns>0成功,1失败</returns>
        public int UpdateWaitBedPats(IHDWaitBedPats clsIHDWaitBedPats)
        {
            // Updates one waiting-bed entry. A non-positive rule result rolls back and returns 1,
            // and a positive one commits and returns 0; the initial 0 in nReturn is always
            // replaced by one of the two branches.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nReturn = 0;

                    int nRut;
                    WaitBedPatsRulse clsRulesWaitBedPats = new WaitBedPatsRulse(new DataDeal.WaitBedPatsDAO(session));
                    clsRulesWaitBedPats.SetValidate(new DataDeal.IHDADT.WaitBedPatsValidate());
                    nRut = clsRulesWaitBedPats.UpdateWaitBedPats(clsIHDWaitBedPats);
                    if (nRut > 0)
                    {
                        nReturn = 0;
                        transaction.Commit();
                    }
                    else
                    {
                        nReturn = 1;
                        transaction.Rollback();
                    }

                    this.StopSW("IHDPatient.IHDWSADT.UpdateWaitBedPats");

                    return nReturn;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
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
        /// 获取预出院病人列表
        /// </summary>
        /// <param name="strWardCode">查询条件</param>
        /// <param name="clsListPreDischargePat">预出院病人列表</param>
        /// <returns>0成功,1失败</returns>
        public int GetPreDischargePatList(string strWardCode, ref IHDPreDischargePatList clsListPreDischargePat)
        {
            // Reads the pre-discharge notices for strWardCode without a transaction. The list
            // comes back through the ref parameter, and a non-positive rule result gives 1.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int nReturn = 1;

                IHDPreDischargePatListRules clsRulesPreDischargePatList = new IHDPreDischargePatListRules(new IHDPreDischargePatListDAO(session));
                clsRulesPreDischargePatList.SetValidate(new IHDPreDischargePatListValidate());
                int nRut = clsRulesPreDischargePatList.GetPreDischargePatList(strWardCode, ref clsListPreDischargePat);

                if (nRut > 0)
                {
                    nReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSADT.GetPreDischargePatList");

                return nReturn;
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
        /// 插入预出院病人列表
        /// </summary>
        /// <param name="clsListBasicPreDischargePat">插入病人</param>
        /// <returns>0成功,1失败</returns>
        public int InsertBasicPreDischargePatList(IHDBasicPreDischargePatList clsListBasicPreDischargePat)
        {
            // Inserts a batch of pre-discharge notices in one transaction, so an exception on any
            // item also rolls back the items inserted before it. A null list throws when Count is
            // read and is reported as a wrapped exception; an empty list commits nothing and
            // returns 0.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nReturn = 0;

                    PreDischgedPatsRules clsRulesPreDischgedPats = new PreDischgedPatsRules(new PreDischgedPatsDAO(session));
                    clsRulesPreDischgedPats.SetValidate(new PreDischgedPatsValidate());
                    // Items are inserted in list order, and the per-item result is ignored.
                    for (int i = 0; i < clsListBasicPreDischargePat.Count; i++)
                    {
                        clsRulesPreDischgedPats.InsertBasicPreDischargePat(clsListBasicPreDischargePat[i]);
                    }
                    transaction.Commit();

                    this.StopSW("IHDPatient.IHDWSADT.InsertBasicPreDischargePatList");

                    return nReturn;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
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
        /// 通过PatientID删除预出院病人（多条）
        /// </summary>
        /// <param name="strListPatient">预出院病人列表</param>
        /// <returns>0成功,1失败</returns>
        public int DeletePreDischargedPats(List<string> strListPatient)
        {
            // Deletes notices by patient ID in one transaction. The rule's result for each ID is
            // not examined; an empty list commits without deleting anything and returns 0.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    
                    int nReturn = 0;


                    PreDischgedPatsRules clsRulesPreDischgedPats = new PreDischgedPatsRules(new PreDischgedPatsDAO(session));
                    clsRulesPreDischgedPats.SetValidate(new PreDischgedPatsValidate());
                    foreach (string pat in strListPatient)
                    {
                        clsRulesPreDischgedPats.DeletePreDischargedPats(pat);
                    }
                    transaction.Commit();

                    this.StopSW("IHDPatient.IHDWSADT.DeletePreDischargedPats");

                    return nReturn;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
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
        /// 更新预出院病人列表
        /// </summary>
        /// <param name="clsListBasicPreDischargePat">更新预出院病人列表</param>
        /// <returns>0成功,1失败</returns>
        public int UpdateBasicPreDischargedPats(IHDBasicPreDischargePatList clsListBasicPreDischargePat)
        {
            // Updates a batch of notices all-or-nothing, judged by each update's result code
            // rather than by exceptions.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nReturn = 0;
                    bool bSuccess = true;
                    int nRut;

                    PreDischgedPatsRules clsRulesPreDischgedPats = new PreDischgedPatsRules(new PreDischgedPatsDAO(session));
                    clsRulesPreDischgedPats.SetValidate(new PreDischgedPatsValidate());
                    // The loop does not stop at the first failure. Example: with three notices
                    // where the second update returns 0, the third is still updated, bSuccess ends
                    // false, everything is rolled back and 1 is returned.
                    for (int i = 0; i < clsListBasicPreDischargePat.Count; i++)
                    {
                        nRut = clsRulesPreDischgedPats.UpdateBasicPreDischargedPats(clsListBasicPreDischargePat[i]);
                        if (nRut <= 0)
                        {
                            bSuccess = false;
                        }
                    }
                    if (bSuccess)
                    {
                        nReturn = 0;
                        transaction.Commit();
                    }
                    else
                    {
                        nReturn = 1;
                        transaction.Rollback();
                    }
                    this.StopSW("IHDPatient.IHDWSADT.UpdateBasicPreDischargedPats");

                    return nReturn;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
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
        /// 插入病人交换记录
        /// </summary>
        /// <param name="clsPatADTLog">病人交换记录</param>
        /// <returns>0成功,1失败</returns>
        public int InsertPatADTLog(IHDPatAdtLog clsPatADTLog)
        {
            // Writes one caller-supplied ADT log entry in its own transaction, outside the
            // admission and discharge flows. The rule's result is not examined, so success means
            // only that nothing threw.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nReturn = 0;

                    AdtLogRules clsRulesPatientADTLog = new AdtLogRules(new AdtLogDAO(session));
                    clsRulesPatientADTLog.SetValidate(new AdtLogValidate());
                    clsRulesPatientADTLog.InsertPatAdtLog(clsPatADTLog);
                    transaction.Commit();

                    this.StopSW("IHDPatient.IHDWSADT.InsertPatADTLog");

                    return nReturn;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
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
        /// 插入会诊病人记录
        /// </summary>
        /// <param name="clsReferral">会诊病人记录</param>
        /// <returns>0成功,1失败</returns>
        public int InsertReferral(IHDReferral clsReferral)
        {
            // Saves a referral in the second database named by IHDWSConst.strDBone. When the
            // inherited m_strIndexAccess is neither "0" nor "2", no session is opened and 1 is
            // returned without any database access.
            int nReturn = 1;
            if (m_strIndexAccess == "0" || m_strIndexAccess == "2")
            {
                // The session and transaction come from a different database than the ADT methods
                // use, so this write shares no transaction with them.
                ISession session = NHibernateDatabaseFactory.GetISession(IHDWSConst.strDBone);
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        this.StartSW();


                        HospitalIndexRules clsRulesHIP = new HospitalIndexRules(new HospitalIndexDAO(session));
                        clsRulesHIP.SetValidate(new HospitalIndexValidate());


                        ReferalRules clsRulesReferal = new ReferalRules(new ReferalDAO(session));
                        clsRulesReferal.SetValidate(new ReferalValidate());
                        //插入新会诊
                        if (clsReferral.lSERIAL_NO == null)
                        {

                            //获取本院代码
                            clsReferral.strTRANS_OUT_HOSPITAL_CODE = m_strLocalHospital;

                            // A referral whose lSERIAL_NO is null is new and gets
                            // m_strLocalHospital as its sending hospital code. When the hospital
                            // index has rows for that code, the first row's name is copied; with
                            // no match the name keeps whatever the caller supplied.
                            IHDHospitalIndexList clsListHospital = new IHDHospitalIndexList();
                            clsRulesHIP.GetHospitalIndex(m_strLocalHospital, ref clsListHospital);
                            if(clsListHospital.Count>0)
                            {
                                clsReferral.strTRANS_OUT_HOSPITAL = clsListHospital[0].strHospital;
                            }

                            clsRulesReferal.InsertReferral(clsReferral);
                        }
                        //更新会诊记录
                        else
                        {
                            // A referral that already has a serial number is updated instead of
                            // inserted.
                            clsRulesReferal.UpdateReferral(clsReferral);
                        }

                        transaction.Commit();

                        nReturn = 0;
                        this.StopSW("IHDPatient.IHDWSADT.InsertPatADTLog");
                    }
                    catch (Exception e)
                    {
                        transaction.Rollback();
                        this.AddErrorLog(e);
                        throw new Exception(e.TargetSite.ToString(), e);
                    }
                    finally
                    {
                        session.Disconnect();
                    }
                }
            }
            // Returns 0 only when the access check passed and the commit ran. Failures inside
            // throw rather than return.
            return nReturn;
        }


        /// <summary>
        /// 删除等待病床病人表中的记录
        /// </summary>
        /// <param name="clsWaitBedPatsDelQry">删除条件</param>
        /// <returns>0成功,1失败</returns>
        public int DeleteWaitBedPats(IHDWaitBedPatsDeleteQry clsWaitBedPatsDelQry)
        {
            // Deletes waiting-bed entries matching the delete query in one transaction. The rule
            // result is not examined, so 0 is returned whenever nothing throws.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nReturn = 0;
                    WaitBedPatsRulse clsRulesWaitBedPats = new WaitBedPatsRulse(new DataDeal.WaitBedPatsDAO(session));
                    clsRulesWaitBedPats.SetValidate(new DataDeal.IHDADT.WaitBedPatsValidate());
                    clsRulesWaitBedPats.DeleteWaitBedPats(clsWaitBedPatsDelQry);
                    transaction.Commit();

                    this.StopSW("IHDPatient.IHDWSADT.DeleteWaitBedPats");

                    return nReturn;

                }
                catch (Exception e)
                {
                    transaction.Rollback();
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
        /// 判断当前病人是否可以撤消转科
        /// </summary>
        /// <param name="strPatientID">病人ID</param>
        /// <param name="nVisitID">就诊ID</param>
        /// <param name="eCancelValid">0允许撤消转科 1无法撤消 原始医嘱转科 2无法撤消 已发生住院收费</param>
        /// <returns>0</returns>
        public int IsCancelPatTransIn(string strPatientID, int nVisitID, ref IHDEnumCancelValid eCancelValid)
        {
            // Tells the caller through eCancelValid whether an arrival may be cancelled with
            // CancelPatTransIn. The return value is 0 on every normal path, and only an exception
            // signals failure.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int nReturn = 0;

                SearchListRules clsRulesSearchList = new SearchListRules(new SearchListDAO(session));
                clsRulesSearchList.SetValidate(new SearchListValidate());

                int nCanCancelTransOrder = 0;
                // Orders are checked first: a positive result gives CanNotCancel_Order and the
                // billing check is skipped. Example: orders 0 and bills 3 give CanNotCancel_Bill,
                // while orders 0 and bills 0 give Can_Cancel.
                clsRulesSearchList.IsCanCancelTransOrder(strPatientID, nVisitID, ref nCanCancelTransOrder);
                if (nCanCancelTransOrder > 0)
                {
                    eCancelValid = IHDEnumCancelValid.CanNotCancel_Order;
                }
                else
                {
                    int nCanCancelTransBill = 0;
                    clsRulesSearchList.IsCanCancelTransBill(strPatientID, nVisitID, ref nCanCancelTransBill);
                    if (nCanCancelTransBill > 0)
                    {
                        eCancelValid = IHDEnumCancelValid.CanNotCancel_Bill;
                    }
                    else
                    {
                        eCancelValid = IHDEnumCancelValid.Can_Cancel;
                    }
                }
                
                this.StopSW("IHDPatient.IHDWSADT.IsCancelPatTransIn");

                return nReturn;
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
        /// 获取可以撤消当前科室转入病人
        /// </summary>
        /// <param name="strWardCode">病区对应科室</param>
        /// <param name="clsListCanCancelTransInPats">病人列表</param>
        /// <returns>0成功,1失败</returns>
        public int GetCanCancelTransInPats(string strWardCode, ref IHDInPatBasicInfoList clsListCanCancelTransInPats)
        {
            // Lists the in-hospital patients of strWardCode whose arrival can be cancelled, filled
            // through the ref list. A non-positive rule result is returned as 1.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int nReturn = 1;

                IHDInPatBasicInfoListRules clsRulesPatList = new IHDInPatBasicInfoListRules(new IHDInPatBasicInfoListDAO(session));
                clsRulesPatList.SetValidate(new IHDInPatBasicInfoListValidate());
                int nRut = clsRulesPatList.GetCanCancelTransInPats(strWardCode, ref clsListCanCancelTransInPats);

                if (nRut > 0)
                {
                    nReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSADT.GetCanCancelTransInPats");

                return nReturn;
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
        /// 保存预出院病人
        /// </summary>
        /// <param name="strListDeletedPatient">被删除的</param>
        /// <param name="clsListAddedDischarge">被添加的</param>
        /// <param name="clsListChangedDischarge">被修改的</param>
        /// <returns>0成功,1失败</returns>
        public int SavePreDischargedPats(List<string> strListDeletedPatient, IHDBasicPreDischargePatList clsListAddedDischarge, IHDBasicPreDischargePatList clsListChangedDischarge)
        {
            // Applies a whole edit of the pre-discharge list in one transaction: deletions by
            // patient ID, then new notices, then changed ones. None of the three lists may be
            // null, since each is enumerated.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();

                    int nReturn = 0;
                    
                    PreDischgedPatsRules clsRulesPreDischgedPats = new PreDischgedPatsRules(new PreDischgedPatsDAO(session));
                    clsRulesPreDischgedPats.SetValidate(new PreDischgedPatsValidate());

                    //Delete in delList
                    foreach (string pat in strListDeletedPatient)
                    {
                        // Deletions run before inserts and updates, in list order, and their
                        // results are not examined.
                        clsRulesPreDischgedPats.DeletePreDischargedPats(pat);
                    }

                    //Insert new pat in dictList
                    foreach (IHDBasicPreDischargePat clsPreDischargePat in clsListAddedDischarge)
                    {
                        clsRulesPreDischgedPats.InsertBasicPreDischargePat(clsPreDischargePat);
                    }

                    // Update modified pat in dictList
                    foreach (IHDBasicPreDischargePat clsPreDischargePat in clsListChangedDischarge)
                    {
                        // Unlike UpdateBasicPreDischargedPats, a changed notice that matches
                        // nothing throws at once. The rollback in the catch then also discards the
                        // deletions and inserts already made.
                        int nRut = clsRulesPreDischgedPats.UpdateBasicPreDischargedPats(clsPreDischargePat);
                        if (nRut <= 0)
                        {
                            throw new IHDWSException(clsPreDischargePat.strPatientID + "病人更新的出院通知不存在.");
                        }
                    }

                    transaction.Commit();

                    this.StopSW("IHDPatient.IHDWSADT.SavePreDischargedPats");
                    return nReturn;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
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
        /// 获取病人交换记录
        /// </summary>
        /// <param name="strPatientID">病人ID</param>
        /// <param name="nVisitID">就诊ID</param>
        /// <param name="eListAction">交换日志的操作类型</param>
        /// <param name="clsListPatAdtLog">病人交换记录表</param>
        /// <returns>0 成功，1 失败</returns>
        public int GetPatAdtLog(string strPatientID, int nVisitID, IHDEnumPatStatusChgList eListAction, ref IHDPatAdtLogList clsListPatAdtLog)
        {
            // Returns one visit's log entries restricted to the actions in eListAction through the
            // ref list. A non-positive rule result becomes 1.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int nReturn = 1;

                AdtLogRules clsRulesPatAdtLog = new AdtLogRules(new AdtLogDAO(session));
                clsRulesPatAdtLog.SetValidate(new AdtLogValidate());
                int nRut = clsRulesPatAdtLog.GetPatAdtLog(strPatientID, nVisitID, eListAction, ref clsListPatAdtLog);

                if (nRut > 0)
                {
                    nReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSADT.GetPatAdtLog");

                return nReturn;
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
        /// 获取病人交换记录
        /// </summary>
        /// <param name="strPatientID">病人ID</param>
        /// <param name="nVisitID">就诊ID</param>
        /// <param name="eListAction">交换日志的操作类型</param>
        /// <param name="dtStart">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        /// <param name="clsListPatAdtLog">病人交换记录表</param>
        /// <returns>0 成功，1 失败</returns>
        public int GetPatsAdtLog(string strPatientID, int nVisitID, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogList clsListPatAdtLog)
        {
            // Same as GetPatAdtLog, but the entries are further limited to the dtStart to dtEnd
            // range through the rule overload that takes the two times.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int nReturn = 1;

                AdtLogRules clsRulesPatAdtLog = new AdtLogRules(new AdtLogDAO(session));
                clsRulesPatAdtLog.SetValidate(new AdtLogValidate());
                int nRut = clsRulesPatAdtLog.GetPatAdtLog(strPatientID, nVisitID, eListAction, dtStart, dtEnd, ref clsListPatAdtLog);

                if (nRut > 0)
                {
                    nReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSADT.GetPatAdtLog");

                return nReturn;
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
        /// 按科查询病人交换记录
        /// </summary>
        /// <param name="strWardCode">病区编码</param>
        /// <param name="strDeptCode">科室编码</param>
        /// <param name="eListAction">交换日志操作类型列表</param>
        /// <param name="dtStart">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        /// <param name="clsListPatAdtLog">交换记录病人列表</param>
        /// <returns>0 成功,1 失败</returns>
        public int GetAdtLogByDept(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogList clsListPatAdtLog)
        {
            // Queries the log by ward and department instead of patient and visit, within an
            // action set and time range. A non-positive rule result becomes 1.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int nReturn = 1;

                AdtLogRules clsRulesPatAdtLog = new AdtLogRules(new AdtLogDAO(session));
                clsRulesPatAdtLog.SetValidate(new AdtLogValidate());
                // The same rule method name is called here with string ward and department codes.
                // Overload resolution picks the version whose second parameter is a string rather
                // than a visit number.
                int nRut = clsRulesPatAdtLog.GetPatAdtLog(strWardCode, strDeptCode, eListAction, dtStart, dtEnd, ref clsListPatAdtLog);

                if (nRut > 0)
                {
                    nReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSADT.GetPatAdtLog");

                return nReturn;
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
        /// 按科和性别统计病人交换记录数
        /// </summary>
        /// <param name="strWardCode">病区编码</param>
        /// <param name="strDeptCode">科室编码</param>
        /// <param name="strSex">性别</param>
        /// <param name="eListAction">交换日志操作类型列表</param>
        /// <param name="dtStart">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        /// <param name="nCount">记录数</param>
        /// <returns>0 成功,1 失败</returns>
        public int GetAdtLogCountBySex(string strWardCode, string strDeptCode, string strSex, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref int nCount)
        {
            // Counts the log entries of one ward and department for one sex, action set and time
            // range. The count comes back in nCount and is computed by SearchListRules rather than
            // AdtLogRules.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int nReturn = 1;
                
                SearchListRules clsRulesTransferSearch = new SearchListRules(new SearchListDAO(session));
                clsRulesTransferSearch.SetValidate(new SearchListValidate());
                int nRut = clsRulesTransferSearch.GetPatAdtLog(strWardCode, strDeptCode, strSex, eListAction, dtStart, dtEnd, ref nCount);

                if (nRut > 0)
                {
                    nReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSADT.GetPatAdtLog");

                return nReturn;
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
        /// Lists log entries with diagnosis data for a ward and department, action set and time
        /// range, using SearchListRules. The ref list is filled, and a non-positive rule result
        /// returns 1.
        /// </summary>
        public int GetPatInAdtLogInfo(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogDiagList clsListPatAdtLogDiag)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int nReturn = 1;

                SearchListRules clsRulesTransferSearch = new SearchListRules(new SearchListDAO(session));
                clsRulesTransferSearch.SetValidate(new SearchListValidate());
                int nRut = clsRulesTransferSearch.GetPatAdtLog(strWardCode, strDeptCode, eListAction, dtStart, dtEnd, ref clsListPatAdtLogDiag);

                if (nRut > 0)
                {
                    nReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSADT.GetPatAdtLog");

                return nReturn;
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
        /// Returns the same kind of diagnosis list with the same parameters and status mapping, but
        /// through IHDPatAdtLogDiagListRules.GetPatDiagAdtLog instead of SearchListRules.
        /// </summary>
        public int GetPatDiagAdtLogInfo(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogDiagList clsListPatAdtLogDiag)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int nReturn = 1;

                IHDPatAdtLogDiagListRules clsRulesPatAdtLogList = new IHDPatAdtLogDiagListRules(new IHDPatAdtLogDiagListDAO(session));
                clsRulesPatAdtLogList.SetValidate(new IHDPatAdtLogDiagListValidate());
                int nRut = clsRulesPatAdtLogList.GetPatDiagAdtLog(strWardCode, strDeptCode, eListAction, dtStart, dtEnd, ref clsListPatAdtLogDiag);

                if (nRut > 0)
                {
                    nReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSADT.GetPatAdtLog");

                return nReturn;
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
        /// 搜索交换记录
        /// </summary>
        /// <param name="strWardCode">病区</param>
        /// <param name="strDeptCode">科室</param>
        /// <param name="eListAction">动作类型列表</param>
        /// <param name="dtStart">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        /// <param name="clsListPatAdtLog">输出的交换记录列表</param>
        /// <returns>0为正常,1为异常</returns>
        public int SearchInAdtLog(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogDiagList clsListPatAdtLog)
        {
            // Searches the log for a ward, department, action set and time range through
            // AdtLogRules and returns the entries in the diagnosis list type. A non-positive rule
            // result gives 1.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int nReturn = 1;

                AdtLogRules clsRulesPatAdtLog = new AdtLogRules(new AdtLogDAO(session));
                clsRulesPatAdtLog.SetValidate(new AdtLogValidate());
                int nRut = clsRulesPatAdtLog.SearchInAdtLog(strWardCode, strDeptCode, eListAction, dtStart, dtEnd, ref clsListPatAdtLog);

                if (nRut > 0)
                {
                    nReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSADT.GetPatAdtLog");

                return nReturn;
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
        /// 获取病危病重日期
        /// </summary>
        public int GetPatAdtLogDays(string strPatientID, int nVisitID, ref int nSeriousDays, ref int nCriticalDays)
        {
            // Works out from the log how many days a visit spent in two kinds of state, critical
            // and serious by the variable names. Each kind is counted from its own pair of action
            // codes plus a shared finish code. The results come back in nCriticalDays and
            // nSeriousDays, and the return value is 0 when nothing throws.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int nReturn = 1;

                AdtLogRules clsRulesPatAdtLog = new AdtLogRules(new AdtLogDAO(session));
                clsRulesPatAdtLog.SetValidate(new AdtLogValidate());

                // These one-letter action codes are passed to the log rule unchanged; the two
                // codes of each kind are always counted together.
                string strActionCritical1 = "A";
                string strActionCritical2 = "I";
                string strActionSerious1 = "B";
                string strActionSerious2 = "J";
                string strActionFinish = "F";

                // The parity of the entry count picks the formula. Example: 0 entries sets the
                // days to 0, and 1 entry uses only the finish count. 3 entries add the odd-count
                // result to the finish count, and 4 entries use the even-count result alone.
                int nCountCriticalAll = clsRulesPatAdtLog.GetPatAdtLogCount(strPatientID, nVisitID, strActionCritical1, strActionCritical2);
                if (nCountCriticalAll == 0) nCriticalDays = 0;
                if (nCountCriticalAll > 0 && nCountCriticalAll % 2 == 1)
                {
                    int numOdd = 0;
                    int numFinish = 0;
                    // The odd-count query is made only when there is more than one entry; with a
                    // single entry numOdd stays 0.
                    if (nCountCriticalAll > 1)
                    {
                        numOdd = clsRulesPatAdtLog.GetPatAdtLogOddCount(strPatientID, nVisitID, nCountCriticalAll, strActionCritical1, strActionCritical2);
                    }
                    // The finish code is paired here with the first code of the kind, and its
                    // count is added to numOdd.
                    numFinish = clsRulesPatAdtLog.GetPatAdtLogLastCount(strPatientID, nVisitID, strActionCritical1, strActionFinish);
                    nCriticalDays = numOdd + numFinish;
                }
                else if (nCountCriticalAll > 0 && nCountCriticalAll % 2 == 0)
                {
                    int numEven = clsRulesPatAdtLog.GetPatAdtLogEvenCount(strPatientID, nVisitID, strActionCritical1, strActionCritical2);
                    nCriticalDays = numEven;
                }

                // The serious count repeats the critical logic with its own codes. A negative
                // count matches none of the branches and leaves the caller's value unchanged,
                // which holds for the critical count as well.
                int nCountSeriousAll = clsRulesPatAdtLog.GetPatAdtLogCount(strPatientID, nVisitID, strActionSerious1, strActionSerious2);
                if (nCountSeriousAll == 0) nSeriousDays = 0;
                if (nCountSeriousAll > 0 && nCountSeriousAll % 2 == 1)
                {
                    int numOdd = 0;
                    int numFinish = 0;
                    if (nCountSeriousAll > 1)
                    {
                        numOdd = clsRulesPatAdtLog.GetPatAdtLogOddCount(strPatientID, nVisitID, nCountSeriousAll, strActionSerious1, strActionSerious2);
                    }
                    numFinish = clsRulesPatAdtLog.GetPatAdtLogLastCount(strPatientID, nVisitID, strActionSerious1, strActionFinish);
                    nSeriousDays = numOdd + numFinish;
                }
                else if (nCountSeriousAll > 0 && nCountSeriousAll % 2 == 0)
                {
                    int numEven = clsRulesPatAdtLog.GetPatAdtLogEvenCount(strPatientID, nVisitID, strActionSerious1, strActionSerious2);
                    nSeriousDays = numEven;
                }

                nReturn = 0;
                return nReturn;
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
        /// 获取前置机病人索引
        /// </summary>
        /// <param name="clsListHospitalIndex">医院索引列表</param>
        /// <returns>0=成功 1=失败</returns>
        public int GetHospitalIndex(ref IHDHospitalIndexList clsListHospitalIndex)
        {
            // Reads the hospital index from the second database only when m_strIndexAccess is "0"
            // or "2". Otherwise it returns 1 without opening a session, which is why session
            // starts as null and the finally block checks it.
            ISession session = null;
            try
            {
                int nReturn = 1;

                if (m_strIndexAccess == "0" || m_strIndexAccess == "2")
                {
                    this.StartSW();

                    session = NHibernateDatabaseFactory.GetISession(IHDWSConst.strDBone);

                    HospitalIndexRules clsRulesHospitalIndex = new HospitalIndexRules(new HospitalIndexDAO(session));
                    clsRulesHospitalIndex.SetValidate(new HospitalIndexValidate());

                    // An empty hospital code is passed here, whereas InsertReferral passes
                    // m_strLocalHospital.
                    int nRut = clsRulesHospitalIndex.GetHospitalIndex("", ref clsListHospitalIndex);
                    if (nRut > 0)
                    {
                        nReturn = 0;
                    }

                    this.StopSW("IHDPatient.IHDWSADT.GetHospitalIndex");
                }
                
                return nReturn;
            }
            catch (Exception e)
            {
                this.AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                if(session!=null)
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取前置机会诊记录
        /// </summary>
        /// <param name="clsQry">查询条件</param>
        /// <param name="clsListReferral">会诊记录列表</param>
        /// <returns>0=成功 1=失败</returns>
        public int GetReferral(IHDReferralQry clsQry, ref IHDReferralList clsListReferral)
        {
            // Reads the referrals matching clsQry from the second database under the same access
            // check. A failed check or a non-positive rule result gives 1.
            ISession session = null;
            try
            {
                int nReturn = 1;

                if (m_strIndexAccess == "0" || m_strIndexAccess == "2")
                {
                    this.StartSW();

                    session = NHibernateDatabaseFactory.GetISession(IHDWSConst.strDBone);

                    ReferalRules clsRulesReferal = new ReferalRules(new ReferalDAO(session));
                    clsRulesReferal.SetValidate(new ReferalValidate());

                    int nRut = clsRulesReferal.GetReferral(clsQry, ref clsListReferral);
                    if (nRut > 0)
                    {
                        nReturn = 0;
                    }

                    this.StopSW("IHDPatient.IHDWSADT.GetHospitalIndex");
                }

                return nReturn;
            }
            catch (Exception e)
            {
                this.AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                if (session != null)
                    session.Disconnect();
            }
        }
        #endregion

        /// <summary>
        /// 查询EHR录入科室
        /// </summary>
        /// <param name="clsListDeptInfo">科室列表</param>
        /// <returns>0=成功 1=失败</returns>
        public int GetEHRDeptList(ref IHDDeptInfoList clsListDeptInfo)
        {
            // Lists departments from the department dictionary in the second database under the
            // same access check, with the same null-guarded disconnect. It sits outside the
            // IADTService region.
            ISession session = null;
            try
            {
                int nReturn = 1;

                if (m_strIndexAccess == "0" || m_strIndexAccess == "2")
                {
                    this.StartSW();

                    session = NHibernateDatabaseFactory.GetISession(IHDWSConst.strDBone);

                    DeptDictRules clsRulesDeptDict = new DeptDictRules(new DeptDictDAO(session));
                    clsRulesDeptDict.SetValidate(new DeptDictValidate());

                    int nRut = clsRulesDeptDict.GetEHRDeptList(ref clsListDeptInfo);
                    if (nRut > 0)
                    {
                        nReturn = 0;
                    }

                    this.StopSW("GetEHRDeptList");
                }

                return nReturn;
            }
            catch (Exception e)
            {
                this.AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                if (session != null)
                    session.Disconnect();
            }
        }
    }
}
