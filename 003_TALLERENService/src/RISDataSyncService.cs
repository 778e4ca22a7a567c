/*
 * Exposes operations for RIS callers that run SyncflagRules' start and stop flag calls for the
 * fixed enterprise code "RIS", and that fetch current price and clinic-versus-charge lists, either
 * unfiltered or for one item. Every method follows the same sequence: it gets an NHibernate
 * session, begins a transaction, calls StartSW, builds a rules object over a DAO bound to that
 * session, commits, calls StopSW and returns. On any exception the transaction is rolled back,
 * AddErrorLog records the error and a wrapping Exception is thrown. The session is closed on both
 * paths.
 */
using System;
using TALLEREN.IService;
using TALLEREN.DataModel;
using DataDeal;
using DataDeal.CIHDDictAdmin;

namespace TALLEREN.Service
{
    /// <summary>
    /// 开放给影像科的接口，用于设置是否允许开放数据
    /// </summary>
    public class RISDataSyncService : IHDWSBase, IRISDataSyncService
    {
        /// <summary>
        /// Returns the count that SyncflagRules.STARTEMRRISFlag writes into recordCount through the
        /// ref parameter; it stays 0 unless that call sets it.
        /// </summary>
        public int STARTEMRRISFlag()
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            // The using block encloses try/catch/finally, so the finally block closes the session
            // first and the transaction is disposed only when control leaves the using.
            using (NHibernate.ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    SyncflagRules syncFlagRules = new SyncflagRules(new SyncflagDAO(session));
                    // The enterprise code is fixed here, so callers cannot choose which code the
                    // flag is set for.
                    string enterpriseCode = "RIS";
                    int recordCount = 0;
                    syncFlagRules.STARTEMRRISFlag(enterpriseCode, ref recordCount);
                    // Commit precedes StopSW here, the reverse of
                    // DoctorService.GetDoctorDrugScaleList, so a failing commit skips StopSW.
                    trans.Commit();
                    StopSW("DataSyncService.RISDataSyncService.STARTEMRRISFlag");

                    return recordCount;
                }
                catch (Exception e)
                {
                    // The transaction is rolled back before the error is logged, and the rethrown
                    // Exception carries the TargetSite text as its message and the original as its
                    // inner exception.
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    // Close is used here instead of the Disconnect used in DoctorService, and it
                    // runs on both the success and failure paths.
                    session.Close();
                }
            }
        }

        /// <summary>
        /// Returns nothing, and recordCount is passed by value to the rules layer, so any count
        /// that call produces does not come back here.
        /// </summary>
        public void STOPEMRRISFlag()
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    SyncflagRules syncFlagRules = new SyncflagRules(new SyncflagDAO(session));
                    string enterpriseCode = "RIS";
                    int recordCount = 0;
                    syncFlagRules.STOPEMRRISFlag(enterpriseCode, recordCount);
                    trans.Commit();
                    StopSW("DataSyncService.RISDataSyncService.STOPEMRRISFlag");
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Close();
                }
            }
        }

        public IHDRISCurrentPriceList syncAllPriceList()
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    // A new list is created on every call and filled through the ref parameter, so
                    // results from one call never carry over to the next.
                    IHDRISCurrentPriceList PriceList = new IHDRISCurrentPriceList();
                    IHDRISCurrentPriceRules PriceRules = new IHDRISCurrentPriceRules(new IHDRISCurrentPriceDAO(session));
                    // An empty item code is passed where synSinglePriceList passes the caller's
                    // code; SearchPriceList decides which rows that selects.
                    string strItemCode = string.Empty;
                    PriceRules.SearchPriceList(strItemCode, ref PriceList);
                    trans.Commit();
                    StopSW("DataSyncService.RISDataSyncService.syncAllPriceList");

                    return PriceList;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Close();
                }
            }
        }

        public IHDRISCurrentPriceList synSinglePriceList(string strItemCode)
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    IHDRISCurrentPriceList PriceList = new IHDRISCurrentPriceList();
                    IHDRISCurrentPriceRules PriceRules = new IHDRISCurrentPriceRules(new IHDRISCurrentPriceDAO(session));
                    // strItemCode reaches SearchPriceList as given, with no check for null or
                    // empty.
                    PriceRules.SearchPriceList(strItemCode, ref PriceList);
                    trans.Commit();
                    StopSW("DataSyncService.RISDataSyncService.synSinglePriceList");

                    return PriceList;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Close();
                }
            }
        }

        public IHDRISClinicVSChargeList syncAllClinicCharge()
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    IHDRISClinicVSChargeList ClinicChargeList = new IHDRISClinicVSChargeList();
                    ClinicVsChargeRules clinicChargeRules = new ClinicVsChargeRules(new ClinicVsChargeDAO(session));
                    // A null clinic class together with an empty item code sets this call apart
                    // from syncSingleClinicCharge, which passes both values straight from its
                    // caller.
                    char? chClinicClass=null;
                    string strItemCode = string.Empty;
                    clinicChargeRules.SearchClinicCharge(chClinicClass, strItemCode,ref ClinicChargeList);
                    trans.Commit();
                    StopSW("DataSyncService.RISDataSyncService.syncAllClinicCharge");

                    return ClinicChargeList;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Close();
                }
            }
        }

        public IHDRISClinicVSChargeList syncSingleClinicCharge(char? chClinicClass, string strItemCode)
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    IHDRISClinicVSChargeList ClinicChargeList = new IHDRISClinicVSChargeList();
                    ClinicVsChargeRules clinicChargeRules = new ClinicVsChargeRules(new ClinicVsChargeDAO(session));
                    // Neither chClinicClass nor strItemCode is checked here; null values reach
                    // SearchClinicCharge as given.
                    clinicChargeRules.SearchClinicCharge(chClinicClass, strItemCode, ref ClinicChargeList);
                    trans.Commit();
                    StopSW("DataSyncService.RISDataSyncService.syncSingleClinicCharge");

                    // Unlike DoctorService, there is no record count or OK/Fail state, so the
                    // caller can judge the outcome only from the returned list or from an
                    // exception.
                    return ClinicChargeList;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Close();
                }
            }
        }
    }
}
