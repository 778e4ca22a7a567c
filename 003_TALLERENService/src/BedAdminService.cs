/*
 * Exposes bed administration operations as a WCF service. It reads ward bed and patient lists and
 * counts, edits, adds and deletes bed records, moves patients between two beds, and gathers the
 * data sets needed at nurse and doctor sign-in. Every method opens an NHibernate session from
 * NHibernateDatabaseFactory, builds DAO, validator and rules objects on that session, and lets the
 * rules objects run the queries and writes. Write methods wrap their work in one transaction that
 * commits on success and rolls back on exceptions, while read methods use no transaction. Results
 * come back through ref parameters, the int return is 0 for success or 1 for an empty or
 * unsuccessful result, and every exception is logged and rethrown wrapped, with the session
 * disconnected in finally.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;

using TALLEREN.DataModel;
using TALLEREN.IService;
using IHD.ExceptionHandling;
using TALLEREN.Define;
using DataDeal.IHDBedManager;
using DataDeal.IHDPatInfo;
using DataDeal.IHDCheckDeal;
using DataDeal.IHDQuery;
using DataDeal.IHDDiagInfo;
using DataDeal.IHDCaseHistory;
using DataDeal;
using NHibernate;
using IHD.Lib;

namespace TALLEREN.Service
{
    /// <summary>
    /// Allowed lets the WCF host run this service whether ASP.NET compatibility mode is switched on
    /// or off; StartSW, StopSW and AddErrorLog used below are inherited, since this class does not
    /// declare them.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode =
    AspNetCompatibilityRequirementsMode.Allowed)]
    public class BedAdminService : IHDWSBase, IBedAdminService
    {
        /// <summary>
        /// Fills clsListBedPatInfo with the bed and patient rows of one ward and returns 0 when the
        /// rules call reports at least one row, otherwise 1.
        /// </summary>
        public int GetBedPatInfoList(string strWardCode, ref IHDBedPatInfoList clsListBedPatInfo)
        {
            // The session is taken before the try block so that finally can always disconnect it;
            // if GetISession itself throws, nothing is logged here.
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;
                DAOBase dao = new BedRecDAO(iSession);
                BedRecValidate validate = new BedRecValidate();
                BedRecRules rule = new BedRecRules(dao);
                // Each rules object is given its validator before any query is run through it, and
                // every method below keeps that order.
                rule.SetValidate(validate);
                int n = rule.GetBedPatInfoList(strWardCode, ref clsListBedPatInfo);
                // The rules call returns a count, which is mapped to the service result code: for
                // example n = 5 gives 0 and n = 0 gives 1.
                if (n > 0)
                    nRet = 0;
                else
                    nRet = 1;
                // StopSW is reached only on the success path; when an exception is thrown the
                // catch block logs it instead.
                StopSW("IHDNurse.IHDWSBedAdmin.GetBedPatInfoList");
                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                // The rethrown exception carries the failing method's TargetSite text as its
                // message and keeps the original exception as InnerException, so callers see only
                // the base Exception type.
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                // Disconnect runs after both the return and the rethrow, releasing the connection
                // held by this session.
                iSession.Disconnect();
            }

        }

        /// <summary>
        /// The count comes back only through nBedCnt; the rules call's return value is ignored, so
        /// the method returns 0 whenever no exception occurs.
        /// </summary>
        public int GetBedCount(IHDBedInfoQry clsBedInfoQry, ref int nBedCnt)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet;
                DAOBase dao = new BedRecDAO(iSession);
                BedRecValidate validate = new BedRecValidate();
                BedRecRules rule = new BedRecRules(dao);
                rule.SetValidate(validate);
                rule.GetBedCount(clsBedInfoQry, ref nBedCnt);
                nRet = 0;
                StopSW("IHDNurse.IHDWSBedAdmin.GetBedCount");
                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                iSession.Disconnect();
            }


        }
        /// <summary>
        /// Same shape as GetBedCount but asks the rules layer for GetBedPatCount; nBedCnt carries
        /// the result and the return is 0 unless an exception is thrown.
        /// </summary>
        public int GetBedPatCount(IHDBedInfoQry clsBedInfoQry, ref int nBedCnt)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet;
                DAOBase dao = new BedRecDAO(iSession);
                BedRecValidate validate = new BedRecValidate();
                BedRecRules rule = new BedRecRules(dao);
                rule.SetValidate(validate);
                rule.GetBedPatCount(clsBedInfoQry, ref nBedCnt);
                nRet = 0;
                StopSW("IHDNurse.IHDWSBedAdmin.GetBedCount");
                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                iSession.Disconnect();
            }


        }
        /// <summary>
        /// Runs the bed search described by clsBedInfoQry into clsListBedInfo; 0 means at least one
        /// bed matched, 1 means none did.
        /// </summary>
        public int SearchBedInfoList(IHDBedInfoQry clsBedInfoQry, ref IHDBedInfoList clsListBedInfo)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;
                DAOBase dao = new BedRecDAO(iSession);
                BedRecValidate validate = new BedRecValidate();
                
                BedRecRules rule = new BedRecRules(dao);
                rule.SetValidate(validate);
                int n = rule.SearchBedInfoList(clsBedInfoQry, ref clsListBedInfo);
                if (n > 0)
                    nRet = 0;
                else
                    nRet = 1;
                StopSW("IHDNurse.IHDWSBedAdmin.SearchBedInfoList");
                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                iSession.Disconnect();
            }

        }

        /// <summary>
        /// Updates one bed record inside a transaction and commits only when the rules call reports
        /// more than zero affected rows.
        /// </summary>
        public int UpdateBedInfo(IHDBedInfo clsBedInfo)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();

            // The transaction is opened on the same session the DAO uses, so every write made
            // through the rules object belongs to it.
            using (ITransaction iTransaction = iSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet;
                    DAOBase dao = new BedRecDAO(iSession);
                    BedRecValidate validate = new BedRecValidate();
                    BedRecRules rule = new BedRecRules(dao);
                    rule.SetValidate(validate);

                    int n = rule.UpdateBedInfo(clsBedInfo);
                    // A result of 0 is not an error here: the transaction is rolled back and 1 is
                    // returned without an exception being raised.
                    if (n > 0)
                    {
                        nRet = 0;
                        iTransaction.Commit();
                    }
                    else
                    {
                        nRet = 1;
                        iTransaction.Rollback();
                    }

                    StopSW("IHDNurse.IHDWSBedAdmin.UpdateBedInfo");
                    return nRet;
                }

                catch (Exception e)
                {
                    // Rollback comes before logging, so nothing written through the rules object
                    // stays in the database after a failure.
                    iTransaction.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }

        }


        /// <summary>
        /// Adds a bed record; the rules call's return value is ignored, so success means only that
        /// no exception reached this method.
        /// </summary>
        public int InsertBed(IHDBedInfo clsBedInfo)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction iTransaction = iSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet;
                    DAOBase dao = new BedRecDAO(iSession);
                    BedRecValidate validate = new BedRecValidate();
                    BedRecRules rule = new BedRecRules(dao);
                    rule.SetValidate(validate);

                    rule.InsertBed(clsBedInfo);
                    nRet = 0;

                    iTransaction.Commit();
                    StopSW("IHDNurse.IHDWSBedAdmin.InsertBed");
                    return nRet;
                }
                catch (Exception e)
                {
                    iTransaction.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }


        /// <summary>
        /// Deletes the bed identified by its number and ward code inside a transaction.
        /// </summary>
        public int DeleteBed(IHDBedInfo clsBedInfo)
        {

            ISession iSession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction iTransaction = iSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet;
                    DAOBase dao = new BedRecDAO(iSession);
                    BedRecValidate validate = new BedRecValidate();
                    BedRecRules rule = new BedRecRules(dao);
                    rule.SetValidate(validate);

                    // nBedNo is nullable; .Value throws InvalidOperationException when it has no
                    // value, which the catch below turns into a rollback and a wrapped rethrow.
                    rule.DeleteBed(clsBedInfo.nBedNo.Value, clsBedInfo.strWardCode);
                    nRet = 0;

                    iTransaction.Commit();
                    StopSW("IHDNurse.IHDWSBedAdmin.DeleteBed");
                    return nRet;
                }
                catch (Exception e)
                {
                    iTransaction.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    iSession.Disconnect();
                }

            }
        }



        /// <summary>
        /// Moves patients between exactly two beds in one transaction. Both beds are looked up
        /// first, and their chBedStatus pair decides whether two patients exchange bed numbers or
        /// one patient moves and the two statuses swap.
        /// </summary>
        public int ChangeBed(IHDChangeBedList clsListChanegBed)
        {

            ISession iSession = NHibernateDatabaseFactory.GetISession();

            using (ITransaction iTransaction = iSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet;

                    // All three rules objects share the session and therefore the transaction, so
                    // bed and patient updates commit or roll back together.
                    DAOBase DaoBeds = new BedRecDAO(iSession);
                    BedRecValidate ValidateBeds = new BedRecValidate();
                    BedRecRules RuleBeds = new BedRecRules(DaoBeds);
                    RuleBeds.SetValidate(ValidateBeds);

                    DAOBase DaoPat = new PatMasterIndexDAO(iSession);
                    PatMasterIndexValidate ValidatePat = new PatMasterIndexValidate();
                    PatMasterIndexRules RulePat = new PatMasterIndexRules(DaoPat);
                    RulePat.SetValidate(ValidatePat);


                    DAOBase DaoInpatInfo = new PatsInHospitalDAO(iSession);
                    PatsInHospitalValidate ValidateInpatInfo = new PatsInHospitalValidate();
                    PatsInHospitalRules RuleInpatInfo = new PatsInHospitalRules(DaoInpatInfo);
                    RuleInpatInfo.SetValidate(ValidateInpatInfo);

                    // Exactly two entries are required; any other count throws before any bed is
                    // read.
                    if (clsListChanegBed.Count != 2)
                    {
                        throw new IHDWSInvalidParamExp("clsListChanegBed记录不是两条!");
                    }

                    // i follows enumeration order, so aryBed[0] and aryBed[1] line up with
                    // clsListChanegBed[0] and clsListChanegBed[1] used further down.
                    int i = 0;
                    IHDBedInfo[] aryBed = new IHDBedInfo[2];
                    foreach (IHDChangeBed clsChangeBed in clsListChanegBed)
                    {


                        // Only the ward code is checked here; the bed number is passed to the
                        // search as given.
                        if (clsChangeBed.strWardCode == null
                            || clsChangeBed.strWardCode == String.Empty)
                        {
                            throw new IHDWSInvalidParamExp("IHDChangeBed.strWardCode不能为空");
                        }



                        IHDBedInfoQry clsBedInfoQry = new IHDBedInfoQry();
                        clsBedInfoQry.nBedNo = clsChangeBed.nBedNo;
                        clsBedInfoQry.strWardCode = clsChangeBed.strWardCode;


                        IHDBedInfoList clsListBedInfo = new IHDBedInfoList();
                        // A bed that cannot be found aborts the whole change; if the search
                        // returns several rows, only the first one is kept.
                        int n = RuleBeds.SearchBedInfoList(clsBedInfoQry, ref clsListBedInfo);
                        if (n == 0)
                        {
                            throw new IHDWSInvalidParamExp(clsChangeBed.strWardCode + "病区" + clsChangeBed.nBedNo + "病床不存在!");
                        }
                        aryBed[i] = clsListBedInfo[0];
                        i = i + 1;
                    }

                    // Three status pairs are handled: both '1', '0' then '1', and '1' then '0';
                    // every other combination falls through to the exception at the end.
                    if (aryBed[0].chBedStatus == '1'
                        && aryBed[1].chBedStatus == '1')
                    {
                        // Count is 2 at this point because of the earlier check, so this array
                        // always has two slots.
                        IHDInPatBasicInfo[] aryInpatInfo = new IHDInPatBasicInfo[clsListChanegBed.Count];
                        int j = 0;
                        foreach (IHDChangeBed clsChangeBed in clsListChanegBed)
                        {
                            IHDInPatQry clsQry = new IHDInPatQry();
                            clsQry.nBedNo = clsChangeBed.nBedNo;
                            clsQry.strWardCode = clsChangeBed.strWardCode;

                            IHDInPatBasicInfo clsInfo = new IHDInPatBasicInfo();
                            // The patient record is looked up by the bed number and ward code of
                            // each entry, in list order.
                            RulePat.GetInPatBasicInfo(clsQry, ref clsInfo);
                            aryInpatInfo[j] = clsInfo;
                            j++;

                        }

                        // The two patients exchange bed numbers: if entry 0 is bed 3 and entry 1
                        // is bed 7, the patient on bed 3 is given 7 and the patient on bed 7 is
                        // given 3. Only nBedNo changes on the patient records.
                        aryInpatInfo[0].nBedNo = clsListChanegBed[1].nBedNo;
                        aryInpatInfo[1].nBedNo = clsListChanegBed[0].nBedNo;

                        foreach (IHDInPatBasicInfo clsInfo in aryInpatInfo)
                        {
                            // In this branch only patient records are written; neither bed row is
                            // updated, because both keep status '1'.
                            RuleInpatInfo.UpdateInPatBasicInfo(clsInfo);

                        }


                    }
                    else if (aryBed[0].chBedStatus == '0'
                        && aryBed[1].chBedStatus == '1')
                    {
                        // The '0' bed takes status '1' and the '1' bed takes status '0', so the
                        // status follows the patient who moves.
                        aryBed[0].chBedStatus = '1';
                        aryBed[1].chBedStatus = '0';

                        foreach (IHDBedInfo clsBedInfo in aryBed)
                        {
                            // Both bed rows are written back; the update results are not checked,
                            // and only a thrown exception stops the change.
                            RuleBeds.UpdateBedInfo(clsBedInfo);
                        }

                        IHDInPatQry clsInpatQry = new IHDInPatQry();

                        // The patient is looked up on aryBed[1], the former '1' bed, because the
                        // patient record still points at that bed number.
                        clsInpatQry.nBedNo = aryBed[1].nBedNo;
                        clsInpatQry.strWardCode = aryBed[1].strWardCode;

                        IHDInPatBasicInfo clsInpatInfo = new IHDInPatBasicInfo();
                        RulePat.GetInPatBasicInfo(clsInpatQry, ref clsInpatInfo);
                        // The patient is given the number of aryBed[0], the bed that has just been
                        // set to '1'.
                        clsInpatInfo.nBedNo = aryBed[0].nBedNo;

                        RuleInpatInfo.UpdateInPatBasicInfo(clsInpatInfo);


                    }
                    else if (aryBed[0].chBedStatus == '1'
                        && aryBed[1].chBedStatus == '0')
                    {
                        // Mirror of the previous branch: here aryBed[0] is the bed the patient
                        // leaves and aryBed[1] is the bed the patient moves to.
                        aryBed[1].chBedStatus = '1';
                        aryBed[0].chBedStatus = '0';

                        foreach (IHDBedInfo clsBedInfo in aryBed)
                        {
                            RuleBeds.UpdateBedInfo(clsBedInfo);
                        }

                        IHDInPatQry clsInpatQry = new IHDInPatQry();

                        clsInpatQry.nBedNo = aryBed[0].nBedNo;
                        clsInpatQry.strWardCode = aryBed[0].strWardCode;

                        IHDInPatBasicInfo clsInpatInfo = new IHDInPatBasicInfo();
                        // The lookup uses aryBed[0]'s number and ward, where the patient record
                        // still points.
                        RulePat.GetInPatBasicInfo(clsInpatQry, ref clsInpatInfo);
                        clsInpatInfo.nBedNo = aryBed[1].nBedNo;

                        RuleInpatInfo.UpdateInPatBasicInfo(clsInpatInfo);


                    }
                    else
                    {
                        // Reached for two '0' beds or for any status other than '0' and '1'; the
                        // exception rolls back nothing yet written, since no update has run in
                        // this case.
                        throw new IHDWSInvalidParamExp("两张床不能同时为空床,或者床位未展开!");
                    }


                    // Reached only when every lookup and update above completed without throwing.
                    nRet = 0;

                    iTransaction.Commit();
                    StopSW("IHDNurse.IHDWSBedAdmin.ChangeBed");
                    return nRet;
                }
                catch (Exception e)
                {
                    iTransaction.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    iSession.Disconnect();
                }

            }

        }


        /// <summary>
        /// Loads in one call the ward's bed and patient list, in-hospital reminder captions for the
        /// database user, and in-hospital patient diagnoses of the given type for the same ward.
        /// </summary>
        public int NurseLogin(string strWardCode, string strDBUser, IHDEnumDiagnosisType? eDiagnosisType, ref IHDBedPatInfoList clsListBedPatInfo,
            ref IHDRemindCaptionList clsListRemindCaption, ref IHDPatDiagnosisList clsListPatDiagnosis)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;
                DAOBase dao = new BedRecDAO(iSession);
                BedRecValidate validate = new BedRecValidate();
                BedRecRules rule = new BedRecRules(dao);
                rule.SetValidate(validate);


                DAOBase daoCheck = new LabTestDAO(iSession);
                LabTestValidate validateCheck = new LabTestValidate();
                LabTestRules ruleCheck = new LabTestRules(daoCheck);
                ruleCheck.SetValidate(validateCheck);



                DAOBase daoDiag = new IHDPatDiagnosisListDAO(iSession);
                IHDPatDiagnosisListValidate validateDiag = new IHDPatDiagnosisListValidate();
                IHDPatDiagnosisListRules ruleDiag = new IHDPatDiagnosisListRules(daoDiag);
                ruleDiag.SetValidate(validateDiag);

                IHDRemindCaptionQry clsReminQry = new IHDRemindCaptionQry();
                IHDPatDiagnosisQry clsDiagQry = new IHDPatDiagnosisQry();


                // Only this count decides the return code; the reminder and diagnosis lists are
                // filled whether or not any beds were found.
                int n = rule.GetBedPatInfoList(strWardCode, ref clsListBedPatInfo);

                clsReminQry.strDBUser = strDBUser;
                // The ward code is passed as the department code for the reminder query.
                clsReminQry.strDeptCode = strWardCode;

                ruleCheck.GetInHospitalRemindCaption(clsReminQry, ref clsListRemindCaption);

                // eDiagnosisType is nullable and is copied into the query unchanged, including
                // when it is null.
                clsDiagQry.eDiagnosisType = eDiagnosisType;
                clsDiagQry.strWardCode = strWardCode;

                ruleDiag.GetInHospitalPatDiagnosis(clsDiagQry, ref clsListPatDiagnosis);

                // An empty bed list gives 1 even when reminders or diagnoses were returned.
                if (n > 0)
                    nRet = 0;
                else
                    nRet = 1;
                StopSW("IHDNurse.IHDWSBedAdmin.GetBedPatInfoList");
                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                iSession.Disconnect();
            }

        }


        /// <summary>
        /// Builds a doctor's sign-in data in clsMRInfo: in-hospital and out-of-hospital reminder
        /// captions and diagnoses, the in-hospital medical record list, and optionally study,
        /// discharged and unarranged in-hospital record lists selected by flags on the query.
        /// </summary>
        public int DoctorLogin(IHDPatMrQuery clsIHDPatMrQuery,
                                ref IHDPatMrInfo clsMRInfo)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;



                DAOBase daoDiag = new IHDPatDiagnosisListDAO(iSession);
                IHDPatDiagnosisListValidate validateDiag = new IHDPatDiagnosisListValidate();
                IHDPatDiagnosisListRules ruleDiag = new IHDPatDiagnosisListRules(daoDiag);
                ruleDiag.SetValidate(validateDiag);



                DAOBase daoCheck = new LabTestDAO(iSession);
                LabTestValidate validateCheck = new LabTestValidate();
                LabTestRules ruleCheck = new LabTestRules(daoCheck);
                ruleCheck.SetValidate(validateCheck);

                // These three rules objects take their DAO in the constructor and are never given
                // a validator.
                IInHospitalPatMRListDAO daoPatMR = new InHospitalPatMRListDAO(iSession);
                InHospitalPatMRListRule rulePatMR = new InHospitalPatMRListRule(daoPatMR);

                IStudyMRListDAO daoStu = new StudyMRListDAO(iSession);
                StudyMRListRule ruleStu = new StudyMRListRule(daoStu);

                IPatMRReportDAO daoMR = new PatMRReportDAO(iSession);
                PatMRReportRule ruleMR = new PatMRReportRule(daoMR);

                IHDRemindCaptionQry clsReminQry = new IHDRemindCaptionQry();
                IHDPatDiagnosisQry clsDiagQry = new IHDPatDiagnosisQry();

                // Results are collected into fresh local lists first and copied into clsMRInfo
                // only after every query has succeeded.
                IHDRemindCaptionList clsClsRemindCaption = new IHDRemindCaptionList();
                IHDPatDiagnosisList clsClsPatDiagnosisList = new IHDPatDiagnosisList();

                IHDRemindCaptionQry clsOutReminQry = new IHDRemindCaptionQry();
                IHDPatDiagnosisQry clsOutDiagQry = new IHDPatDiagnosisQry();

                IHDRemindCaptionList clsOutClsRemindCaption = new IHDRemindCaptionList();
                IHDPatDiagnosisList clsOutClsPatDiagnosisList = new IHDPatDiagnosisList();

                clsReminQry.strDBUser = clsIHDPatMrQuery.strDBUser;
                clsReminQry.strDeptCode = clsIHDPatMrQuery.strUserDeptCode;

                ruleCheck.GetInHospitalRemindCaption(clsReminQry, ref clsClsRemindCaption);

                clsDiagQry.eDiagnosisType = clsIHDPatMrQuery.eDiagnosisType;
                // The in-hospital diagnosis query is keyed by strCurrDeptCode, while the
                // in-hospital reminder query above uses strUserDeptCode.
                clsDiagQry.strDeptCode = clsIHDPatMrQuery.strCurrDeptCode;

                ruleDiag.GetInHospitalPatDiagnosis(clsDiagQry, ref clsClsPatDiagnosisList);
                // The out-of-hospital reminder and diagnosis queries use strStuReqDoctorID, the
                // same doctor ID that drives the optional record queries below.
                clsOutReminQry.strDBUser = clsIHDPatMrQuery.strStuReqDoctorID;
                clsOutReminQry.strDeptCode = clsIHDPatMrQuery.strUserDeptCode;

                ruleCheck.GetOutHospitalRemindCaption(clsOutReminQry, ref clsOutClsRemindCaption);

                clsOutDiagQry.eDiagnosisType = clsIHDPatMrQuery.eDiagnosisType;
                clsOutDiagQry.strRequestDoctorId = clsIHDPatMrQuery.strStuReqDoctorID;

                ruleDiag.GetOutHospitalPatDiagnosis(clsOutDiagQry, ref clsOutClsPatDiagnosisList);




                IHDMRInfoList clsClsMRInfo = new IHDMRInfoList();

                IHDBasicMRInfoList clsBasicMRInfoList = new IHDBasicMRInfoList();
                IHDDischargedMRlist clsClsDischargedMR = new IHDDischargedMRlist();

                IHDUnArrangedInHospitalPatMRList clsUnArrangedInHospitalPatMRList = new IHDUnArrangedInHospitalPatMRList();

                IHDInHospitalMRQry inQry = new IHDInHospitalMRQry();
                inQry.strRequestDoctorID = clsIHDPatMrQuery.strInHosReqDoctorID;
                inQry.strListDeptCode = clsIHDPatMrQuery.strListDeptCode;

                // The in-hospital record list is always loaded, and it uses strInHosReqDoctorID
                // rather than strStuReqDoctorID.
                rulePatMR.GetInHospitalPatMR(inQry, ref clsClsMRInfo);
                // Each optional list is loaded only when its flag equals true; otherwise its local
                // list stays empty and adds nothing to the result.
                if (clsIHDPatMrQuery.bGetStudyMR == true)
                {
                    IHDStudyMRQry stuQry = new IHDStudyMRQry();
                    stuQry.strRequestDoctorId = clsIHDPatMrQuery.strStuReqDoctorID;

                    ruleStu.GetStudyMR(stuQry, ref clsBasicMRInfoList);
                }

                if (clsIHDPatMrQuery.bGetDisPatMR == true)
                {
                    ruleMR.GetDischargedPatMR(clsIHDPatMrQuery.strStuReqDoctorID, ref clsClsDischargedMR);
                }
                if (clsIHDPatMrQuery.bGetUnArrangedInHosPatMR == true)
                {
                    ruleMR.GetUnArrangedInHospitalPatMR(clsIHDPatMrQuery.strStuReqDoctorID, ref clsUnArrangedInHospitalPatMRList);
                }


                // AddRange appends to the lists already on clsMRInfo, so any existing entries are
                // kept; clsMRInfo and each list property must be non-null, or the
                // NullReferenceException is wrapped and rethrown like any other failure.
                clsMRInfo.clsListBasicMRInfo.AddRange(clsBasicMRInfoList);
                clsMRInfo.clsListDischargedMRInfo.AddRange(clsClsDischargedMR);
                clsMRInfo.clsListMRInfo.AddRange(clsClsMRInfo);

                clsMRInfo.clsListUnArrangedInHospitalMRInfo.AddRange(clsUnArrangedInHospitalPatMRList);

                clsMRInfo.clsListOutPatDiagnosis.AddRange(clsOutClsPatDiagnosisList);
                clsMRInfo.clsListOutRemindCaption.AddRange(clsOutClsRemindCaption);
                clsMRInfo.clsListPatDiagnosis.AddRange(clsClsPatDiagnosisList);
                clsMRInfo.clsListRemindCaption.AddRange(clsClsRemindCaption);

                // The result is 0 whenever no exception occurred, even if every list came back
                // empty.
                nRet = 0;



                StopSW("IHDNurse.IHDWSBedAdmin.DoctorLogin");
                return nRet;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                iSession.Disconnect();
            }

        }
    }

}
