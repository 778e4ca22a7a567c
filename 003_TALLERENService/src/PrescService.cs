/*
 * Prescription service operations run over NHibernate: each method opens its own session, builds
 * rules objects around DAOs that share that session, attaches a validator to each, and hands the
 * work to them. The two writing methods run every step in one transaction, so a failure anywhere
 * rolls back all inserts or updates; the read methods run without one. Every method brackets its
 * work with StartSW and a labelled StopSW call, logs any exception with AddErrorLog, and rethrows
 * it wrapped in a new Exception. The session is disconnected in finally.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using TALLEREN.IService;
using DataDeal;
using ModelMapping.ExamForm;
using DataDeal.IHDInHosPrescInfo;
using TALLEREN.IHDASAccess;
using TALLEREN.DataModel;

namespace TALLEREN.Service
{
    /// <summary>
    /// Results come back through ref parameters; the int return is 0 on success, except that
    /// SearchInpPresc gives 1 when nothing is found, and failures surface only as exceptions.
    /// </summary>
    public class PrescService:IHDWSBase, IPrescService
    {
        #region IPrescService 成员

        public int SaveInHosPresc(IHDInHosPrescList clsListInHosPresc, IHDInHosPrescTempList clsListInHosPrescTemp)
        {
            // All four DAOs below share this session, so their inserts join the single transaction
            // begun next.
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction tra = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int retCode;
                    DoctDrugPrescMasterRules clsIHDDoctDrugPrescMasterRules = new DoctDrugPrescMasterRules(new DoctDrugPrescMasterDAO(session));
                    clsIHDDoctDrugPrescMasterRules.SetValidate(new DoctDrugPrescMasterValidate());
                    DoctDrugPrescDetailRules clsIHDDoctDrugPrescDetailRules = new DoctDrugPrescDetailRules(new DoctDrugPrescDetailDAO(session));
                    clsIHDDoctDrugPrescDetailRules.SetValidate(new DoctDrugPrescDetailValidate());
                    DrugPrescMasterTempRules clsIHDDrugPrescTempMasterRules = new DrugPrescMasterTempRules(new DrugPrescMasterTempDAO(session));
                    clsIHDDrugPrescTempMasterRules.SetValidate(new DrugPrescMasterTempValidate());
                    DrugPrescDetailTempRules clsIHDDrugPrescDetailTempRules = new DrugPrescDetailTempRules(new DrugPrescDetailTempDAO(session));
                    clsIHDDrugPrescDetailTempRules.SetValidate(new DrugPrescDetailTempValidate());

                    // Each master record is inserted before its own item list, so details follow
                    // their parent within the transaction; an empty list inserts nothing, and the
                    // method still commits and returns 0.
                    foreach (IHDInHosPresc clsInHosPresc in clsListInHosPresc)
                    {
                        clsIHDDoctDrugPrescMasterRules.InsertInHosPresc(clsInHosPresc);
                        clsIHDDoctDrugPrescDetailRules.InsertInHosPrescItemList(clsInHosPresc.clsListPrescItem);                      
                    
                    }                        
                    //执行事务中其他的Insert语句.....
                    foreach (IHDInHosPrescTemp clsInHosPrescTemp in clsListInHosPrescTemp)
                    {
                        clsIHDDrugPrescTempMasterRules.InsertInHosPrescTemp(clsInHosPrescTemp);
                        clsIHDDrugPrescDetailTempRules.InsertInHosPrescItemTempList(clsInHosPrescTemp.clsListPrescItemTemp);
                    }

                    retCode = 0;

                    // The commit runs only after every master, detail and temp insert has
                    // succeeded; the StopSW call after it is skipped whenever a step throws.
                    tra.Commit();

                    this.StopSW("IHDInpat.IHDWSPresc.SaveInHosPresc");

                    return retCode;

                }
                catch (Exception excp)
                {
                    // Rolling back here discards every insert made so far, including rows from
                    // both lists, before the exception is logged and rethrown.
                    tra.Rollback();

                    AddErrorLog(excp);

                    // The new exception uses the failing method's TargetSite text as its message
                    // and keeps the original as InnerException, so callers must look at the inner
                    // exception to find the real cause.
                    throw new Exception(excp.TargetSite.ToString(), excp);
                }
                finally
                {
                    //end for connection close
                    session.Disconnect();
                }
            }
        }

        public int DeleteInHosPresc(List<string> strListPrescNo)
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();

            // The using statement covers the whole try/catch/finally, which keeps the transaction
            // in scope for the Rollback in the catch block.
            using(NHibernate.ITransaction tra = session.BeginTransaction())
            try
            {
                this.StartSW();
                int retCode;

                DoctDrugPrescMasterRules clsIHDDoctDrugPrescMasterRules = new DoctDrugPrescMasterRules(new DoctDrugPrescMasterDAO(session));
                clsIHDDoctDrugPrescMasterRules.SetValidate(new DoctDrugPrescMasterValidate());
                ////调用ws新接口清除处方临时表
                DrugPrescMasterTempRules clsIHDDrugPrescMasterTempRules = new DrugPrescMasterTempRules(new DrugPrescMasterTempDAO(session));
                clsIHDDrugPrescMasterTempRules.SetValidate(new DrugPrescMasterTempValidate());

                DrugPrescDetailTempRules clsIHDDrugPrescDetailTempRules = new DrugPrescDetailTempRules(new DrugPrescDetailTempDAO(session));
                clsIHDDrugPrescDetailTempRules.SetValidate(new DrugPrescDetailTempValidate());
                
                foreach (string strID in strListPrescNo)
                {
                    // Prescriptions are not removed from the master table; each number is marked
                    // with status 'D', one at a time, inside the transaction.
                    clsIHDDoctDrugPrescMasterRules.UpdateInHosPrescStatus(strID, 'D');
                }
                // After the status updates, the temp master rows and temp detail rows are removed
                // for the whole list with one call each, and they roll back together with the
                // updates if either call fails.
                clsIHDDrugPrescMasterTempRules.DeleteInHosPrescTemp(strListPrescNo);              
                clsIHDDrugPrescDetailTempRules.DeleteInHosPrescTempDetail(strListPrescNo);

                retCode = 0;

                tra.Commit();

                this.StopSW("IHDInpat.IHDWSPresc.DeleteInHosPresc");

                return retCode;

            }
            catch (Exception excp)
            {
                // A failure in any status update or temp deletion undoes all of them, so no
                // prescription is left half removed.
                tra.Rollback();

                AddErrorLog(excp);

                throw new Exception(excp.TargetSite.ToString(), excp);
            }
            finally
            {
                // Disconnect runs after either the commit or the rollback and before the using
                // block disposes the transaction.
                session.Disconnect();
            }
        }

        public int SearchInpPresc(string strPatientId, List<int> nListVisitId, ref IHDInHosPrescList clsListInHosPresc)
        {
            // No transaction is opened because this method only reads; the rules object writes the
            // matching prescriptions into the caller's ref list.
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int retCode ;
                IHDInHosPrescListRules clsIHDInHosPrescListRules = new IHDInHosPrescListRules(new IHDInHosPrescListDAO(session));
                clsIHDInHosPrescListRules.SetValidate(new IHDInHosPrescListValidate());

                int nCount = clsIHDInHosPrescListRules.SearchInpPresc(strPatientId, nListVisitId, ref clsListInHosPresc);

                // Any positive count maps to 0, and a count of zero or below maps to 1, the same
                // values IHDWSConst gives SUCCEED and DATA_NOT_EXIST; for example, a count of 3
                // returns 0 and a count of 0 returns 1.
                if (nCount > 0)
                {
                    retCode = 0;
                }
                else
                {
                    retCode = 1;
                }

                this.StopSW("IHDClinic.IHDWSTest.SearchInpPresc");

                return retCode;

            }
            catch (Exception excp)
            {
                // Nothing was written, so there is no rollback; the error is only logged and
                // wrapped.
                AddErrorLog(excp);

                throw new Exception(excp.TargetSite.ToString(), excp);
            }
            finally
            {
                //end for connection close
                session.Disconnect();
            }
        }

        public int FetchNewInHosPrescID(ref int nPrescID)
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int retCode;

                DrugPrescMasterTempRules clsIHDDrugPrescTempMasterRules = new DrugPrescMasterTempRules(new DrugPrescMasterTempDAO(session));
                clsIHDDrugPrescTempMasterRules.SetValidate(new DrugPrescMasterTempValidate());
                // The rules object writes the new ID straight into the caller's nPrescID; this
                // method returns 0 whenever that call does not throw.
                clsIHDDrugPrescTempMasterRules.FetchNewInHosPrescID(ref nPrescID);               

                retCode = 0;

                this.StopSW("IHDClinic.IHDWSExam.FetchNewInHosPrescID");

                return retCode;

            }
            catch (Exception excp)
            {
                AddErrorLog(excp);

                throw new Exception(excp.TargetSite.ToString(), excp);
            }
            finally
            {
                //end for connection close
                session.Disconnect();
            }
        }

        public int SearchPatsInfoByPID(string strPatientId, ref IHDInpPatInfo clsInpPatInfo)
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int retCode;

                IHDInpPatInfoRules clsIHDInpPatInfoRules = new IHDInpPatInfoRules(new IHDInpPatInfoDAO(session));
                clsIHDInpPatInfoRules.SetValidate(new IHDInpPatInfoValidate());
                // The rules object fills the patient record into clsInpPatInfo through the ref
                // parameter; 0 is returned without any check here on whether a patient was found.
                clsIHDInpPatInfoRules.SearchPatsInfoByPID(strPatientId, ref clsInpPatInfo);

                retCode = 0;

                this.StopSW("IHDClinic.IHDWSExam.SearchPatsInfoByPID");

                return retCode;

            }
            catch (Exception excp)
            {
                AddErrorLog(excp);

                throw new Exception(excp.TargetSite.ToString(), excp);
            }
            finally
            {
                //end for connection close
                session.Disconnect();
            }
        }

        public int SearchPatsInfoByInpNo(int? nInpNo, ref IHDInpPatInfo clsInpPatInfo)
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int retCode;

                IHDInpPatInfoRules clsIHDInpPatInfoRules = new IHDInpPatInfoRules(new IHDInpPatInfoDAO(session));
                clsIHDInpPatInfoRules.SetValidate(new IHDInpPatInfoValidate());
                // nInpNo is nullable and is passed on unchanged, so the rules object decides how a
                // missing number is handled.
                clsIHDInpPatInfoRules.SearchPatsInfoByInpNo(nInpNo, ref clsInpPatInfo);

                retCode = 0;

                this.StopSW("IHDClinic.IHDWSExam.SearchPatsInfoByInpNo");

                return retCode;

            }
            catch (Exception excp)
            {
                AddErrorLog(excp);

                throw new Exception(excp.TargetSite.ToString(), excp);
            }
            finally
            {
                //end for connection close
                session.Disconnect();
            }
        }
        #endregion
    }
}
