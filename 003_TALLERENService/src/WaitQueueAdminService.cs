/*
 * Handles outpatient wait-queue queries and clinic-visit writes over an NHibernate session. Each
 * method builds rule objects over DAOs bound to the same session and maps a positive rule result
 * to 0. The two reads run without a transaction. UpdateWaitQueueInfo and SaveClinicMaster open a
 * transaction on that session, so their clinic-master and wait-queue changes commit together or
 * roll back together. Every method logs an exception, rethrows it wrapped, and disconnects the
 * session in finally.
 */
#region using

using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using TALLEREN.DataModel;
using NHibernate;
using TALLEREN.IService;
using DataDeal;
using DataDeal.IHDWaitQueueAdmin;

#endregion

namespace TALLEREN.Service
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class WaitQueueAdminService : IHDWSBase, IWaitQueueAdminService
    {
        /// <summary>
        /// The count of queue records that match clsWaitQueueQry is written to nRecNum by ref. The
        /// return value only tells whether the rule's status was positive.
        /// </summary>
        public int GetWaitQueueNum(IHDWaitQueueQry clsWaitQueueQry, ref int nRecNum)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int rtn = 1;

                OutpWaitQueueRules clsOutpWaitQueueRules = new OutpWaitQueueRules(new OutpWaitQueueDAO(session));
                clsOutpWaitQueueRules.SetValidate(new OutpWaitQueueValidate());


                int nSta = clsOutpWaitQueueRules.GetWaitQueueNum(clsWaitQueueQry, ref nRecNum);

                if (nSta > 0)
                {
                    rtn = 0;
                }
                StopSW("OutpService.WaitQueueAdminService.GetWaitQueueNum");
                return rtn;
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
        /// This uses the IHDWaitQueueInfo rule and DAO rather than OutpWaitQueue. The matching rows
        /// are written into clsListWaitQueueInfo by ref.
        /// </summary>
        public int GetWaitQueueInfo(IHDWaitQueueQry clsWaitQueueQry, ref IHDWaitQueueInfoList clsListWaitQueueInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int rtn = 1;

                IHDWaitQueueInfoRules clsOutpWaitQueueInfoRules = new IHDWaitQueueInfoRules(new IHDWaitQueueInfoDAO(session));
                clsOutpWaitQueueInfoRules.SetValidate(new IHDWaitQueueInfoValidate());


                int nSta = clsOutpWaitQueueInfoRules.GetWaitQueueInfo(clsWaitQueueQry, ref clsListWaitQueueInfo);

                if (nSta > 0)
                {
                    rtn = 0;
                }
                StopSW("OutpService.WaitQueueAdminService.GetWaitQueueInfo");
                return rtn;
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

        public int UpdateWaitQueueInfo(IHDWaitQueueInfo clsWaitQueueInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            // The try/finally sits inside the using block, so Disconnect runs first and the
            // transaction is disposed afterwards.
            using (ITransaction clsTransaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int rtn;


                    // Both rule objects share this session, so their updates belong to
                    // clsTransaction and are committed or rolled back as one unit.
                    ClinicMasterRules clsClinicMasterRules = new ClinicMasterRules(new ClinicMasterDAO(session));
                    clsClinicMasterRules.SetValidate(new ClinicMasterValidate());

                    OutpWaitQueueRules clsOutpWaitQueueRules = new OutpWaitQueueRules(new OutpWaitQueueDAO(session));
                    clsOutpWaitQueueRules.SetValidate(new OutpWaitQueueValidate());

                    // The parameter checks run before any write. A thrown CIHDDBInvalidParamExp
                    // goes to the catch block, which rolls back, logs it and wraps it.
                    if (clsWaitQueueInfo == null)
                    {
                        throw new CIHDDBInvalidParamExp("clsWaitQueueInfo");
                    }
                    if (clsWaitQueueInfo.dtVisitDate == null)
                    {
                        throw new CIHDDBInvalidParamExp("clsWaitQueueInfo.dtVisitDate");
                    }
                    // dtVisitDate and nVisitNO are nullable. These checks are what make the .Value
                    // reads in the next call safe from InvalidOperationException.
                    if (clsWaitQueueInfo.nVisitNO == null)
                    {
                        throw new CIHDDBInvalidParamExp("clsWaitQueueInfo.nVisitNO");
                    }

                    // Sets the doctor on the clinic-master row keyed by visit date and visit
                    // number. The wait-queue row is updated separately below.
                    int nRtn1 = clsClinicMasterRules.UpdateDoctorByDateAndNO(clsWaitQueueInfo.dtVisitDate.Value,
                                                                            clsWaitQueueInfo.nVisitNO.Value,
                                                                            clsWaitQueueInfo.strDoctor);

                    int nRtn2 = clsOutpWaitQueueRules.UpdateWaitQueueStatusAndDoctor(clsWaitQueueInfo);

                    // Both updates must report a positive result. For example, nRtn1 = 1 and nRtn2
                    // = 0 rolls back, which undoes the doctor change, and returns 1.
                    if (nRtn1 > 0 && nRtn2 > 0)
                    {
                        rtn = 0;
                        clsTransaction.Commit();
                    }
                    else
                    {
                        rtn = 1;
                        clsTransaction.Rollback();
                    }

                    StopSW("OutpService.WaitQueueAdminService.UpdateWaitQueueInfo");
                    return rtn;
                }
                catch (Exception e)
                {
                    // This also runs if Commit itself throws, so a failed commit is rolled back
                    // before the exception is logged and wrapped.
                    clsTransaction.Rollback();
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
        /// Builds a new clinic-master record for the given patient, adds patient details, assigns a
        /// fresh visit number and fixed registration values, then inserts it in one transaction.
        /// </summary>
        public int SaveClinicMaster(IHDClinicMaster clsClinicMaster)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            using (ITransaction clsTransaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int rtn;

                    // The DataDeal.IHDDiagTreatAdmin classes are named in full. This
                    // ClinicMasterRules differs from the one UpdateWaitQueueInfo resolves through
                    // its using directives.
                    DataDeal.IHDDiagTreatAdmin.ClinicMasterRules clsClinicMasterRules = new DataDeal.IHDDiagTreatAdmin.ClinicMasterRules(
                        new DataDeal.IHDDiagTreatAdmin.ClinicMasterDAO(session));
                    clsClinicMasterRules.SetValidate(new DataDeal.IHDDiagTreatAdmin.ClinicMasterValidate());

                    if (clsClinicMaster == null)
                    {
                        throw new CIHDDBInvalidParamExp("clsClinicMaster");
                    }
                    // Only the patient ID is required, because every later lookup is keyed by it.
                    if (clsClinicMaster.strPatientID == null || clsClinicMaster.strPatientID == string.Empty)
                    {
                        throw new CIHDDBInvalidParamExp("clsClinicMaster.strPatientID");
                    }
                    int nvisitNo = 0;
                    DataDeal.CIHDDictAdmin.ChargeTypeDictRules clsChargeTypeDictRules =
                        new DataDeal.CIHDDictAdmin.ChargeTypeDictRules(new DataDeal.CIHDDictAdmin.ChargeTypeDictDAO(session));
                    clsChargeTypeDictRules.SetValidate(new DataDeal.CIHDDictAdmin.ChargeTypeDictValidate());
                    // The result of FetchVisitNo is not checked. If the call leaves nvisitNo
                    // untouched, the record is inserted with visit number 0.
                    clsChargeTypeDictRules.FetchVisitNo(ref nvisitNo);

                    #region 从病人信息表病人基本信息和病人合同信息表中获取其他信息
                    DataDeal.IHDPatInfo.PatMasterIndexRules iPatMasterIndexRules = new DataDeal.IHDPatInfo.PatMasterIndexRules(new DataDeal.IHDPatInfo.PatMasterIndexDAO(session));
                    iPatMasterIndexRules.SetValidate(new DataDeal.IHDPatInfo.PatMasterIndexValidate());
                    IHDPatBasicQry clsIHDPatBasicQryPar = new IHDPatBasicQry();
                    IHDPatBasicInfoList clsIHDPatBasicInfoList = new IHDPatBasicInfoList();
                    clsIHDPatBasicQryPar.strPatientId = clsClinicMaster.strPatientID;
                    // Only the first entry of the returned list is used below. Any further matches
                    // are ignored.
                    iPatMasterIndexRules.GetPatBasicInfo(clsIHDPatBasicQryPar, ref clsIHDPatBasicInfoList);

                    string strUnitInContract = string.Empty;
                    // If the rule writes nothing, strUnitInContract stays empty, and that empty
                    // value is stored on the record.
                    iPatMasterIndexRules.GetPatUnitInContractInfo(clsClinicMaster.strPatientID, ref strUnitInContract);

                    IHDInPatQry clsInPatQry = new IHDInPatQry();
                    IHDInPatBasicInfo clsInPatBasicInCur=new IHDInPatBasicInfo();
                    clsInPatQry.strPatientID = clsClinicMaster.strPatientID;
                    // ret decides only whether nAge is copied. The copy also happens only when the
                    // basic-info list is non-empty.
                    int ret= iPatMasterIndexRules.GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInCur);

                    int nChargeTypeDictID = 0;
                    // When no basic info is found, the caller's values for name, sex, identity and
                    // phonetic name are kept, and nAge is not overwritten.
                    if (clsIHDPatBasicInfoList.Count > 0)
                    {
                        if (clsIHDPatBasicInfoList[0].strChargeType != null && clsIHDPatBasicInfoList[0].strChargeType != string.Empty)
                        {
                            // nChargeTypeDictID is filled here but not used later in this method.
                            clsChargeTypeDictRules.GetChargeTypeByName(clsIHDPatBasicInfoList[0].strChargeType, ref nChargeTypeDictID);//根据名称查费用类型数字
                        }
                        clsClinicMaster.strNamePhonetic = clsIHDPatBasicInfoList[0].strNamePhonetic;
                        if (ret>0)
                        {
                            clsClinicMaster.nAge = clsInPatBasicInCur.nAge;
                        }
                        clsClinicMaster.strSex = clsIHDPatBasicInfoList[0].strSex;
                        clsClinicMaster.strIdentity = clsIHDPatBasicInfoList[0].strIdentity;
                        clsClinicMaster.strName = clsIHDPatBasicInfoList[0].strName;
                    }
                    #endregion

                    // Both the visit date and the registering date are today's date with the time
                    // part set to midnight. Any dates the caller supplied are overwritten.
                    clsClinicMaster.dtVisitDate = DateTime.Now.Date;
                    clsClinicMaster.nVisitNO = nvisitNo;
                    clsClinicMaster.strUnitInContract = strUnitInContract;
                    // Clinic type, registration status and all four fee fields are set to fixed
                    // values whatever the caller passed in.
                    clsClinicMaster.strClinicType = "科间会诊";
                    clsClinicMaster.nRegisterationStatus = 2;
                    clsClinicMaster.dtRegisteringDate = DateTime.Now.Date;
                    clsClinicMaster.dClinicCharge = 0.0;
                    clsClinicMaster.dClinicFee = 0.0;
                    clsClinicMaster.dOtherFee = 0.0;
                    clsClinicMaster.dRegistFee = 0.0;
                    clsClinicMaster.chPayWay = '1';//1现金
                    // The insert's return value is not checked. rtn is set to 0 without condition,
                    // so a failed save shows up only as an exception.
                    clsClinicMasterRules.InsertClinlicMaster(clsClinicMaster);


                    rtn = 0;
                    clsTransaction.Commit();

                    // This StopSW label is the same as the one used by UpdateWaitQueueInfo, so
                    // timings for both methods are reported under one name.
                    StopSW("OutpService.WaitQueueAdminService.UpdateWaitQueueInfo");
                    return rtn;
                }
                catch (Exception e)
                {
                    clsTransaction.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
    }
}
