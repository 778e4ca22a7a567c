/*
 * Serves outpatient medical records and record templates by passing each request to an
 * OutPatMedrecRules object built on an OutPatMedrecDAO over a session taken for that call. The
 * reads (GetPatMedrec, GetPatMedrecList, GetMedrecTemplets) run without a transaction and fill a
 * ref parameter. The saves, updates and deletes begin a transaction, commit after the rules call
 * returns, and roll back if it throws. Every method returns 0 whenever the rules call does not
 * throw, so failures show up only as a logged, wrapped exception. StartSW and StopSW bracket each
 * success path, and the session is disconnected in finally whether the call returns or throws.
 */
using System;
using TALLEREN.DataModel;
using DataDeal.IHDOutDocOperation;
using NHibernate;
using TALLEREN.IService;

namespace TALLEREN.Service
{
    /// <summary>
    /// 门诊病历服务
    /// </summary>
    public class PatMedrecService: IHDWSBase, IPatMedrecService
    {
        /// <summary>
        /// 获取门诊病历
        /// </summary>
        /// <param name="strPatientId">病人编号</param>
        /// <param name="nOutpId">门诊次数</param>
        /// <param name="clsOutpMedrec">门诊病历</param>
        /// <returns>函数执行状态</returns>
        public int GetPatMedrec(string strPatientId, int nOutpId, ref IHDOutpMedrec clsOutpMedrec)
        {
            // This read uses a session per call and begins no transaction.
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();

                int nResult;

                OutPatMedrecRules outPatMedrecRules = new OutPatMedrecRules(new OutPatMedrecDAO(session));
                outPatMedrecRules.SetValidate(new OutPatMedrecValidate());

                // Only the ref parameter is read after this call, so a missing record still gives
                // status 0; callers must inspect clsOutpMedrec itself.
                outPatMedrecRules.GetPatMedrec(strPatientId, nOutpId, ref clsOutpMedrec);

                nResult = 0;

                StopSW("OutDocOperationService.PatMedrecService.GetPatMedrec");

                return nResult;
            }
            catch (Exception excep)
            {
                AddErrorLog(excep);

                // The wrapping uses TargetSite.ToString(), the throwing method's signature, as the
                // message and keeps the original exception as InnerException.
                throw new Exception(excep.TargetSite.ToString(), excep);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 保存门诊病历
        /// </summary>
        /// <param name="clsOutpMedrec">门诊病历</param>
        /// <returns>函数执行状态</returns>
        public int SavePatMedrec(IHDOutpMedrec clsOutpMedrec)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            // The transaction covers the single save. Because finally sits inside the using block,
            // Disconnect runs before the transaction is disposed.
            using (NHibernate.ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;                    

                    OutPatMedrecRules outPatMedrecRules = new OutPatMedrecRules(new OutPatMedrecDAO(session));
                    outPatMedrecRules.SetValidate(new OutPatMedrecValidate());

                    outPatMedrecRules.SavePatMedrec(clsOutpMedrec);

                    nResult = 0;

                    // Commit directly follows the rules call; if SavePatMedrec throws, Commit is
                    // skipped and the catch rolls back.
                    tx.Commit();

                    StopSW("OutDocOperationService.PatMedrecService.SavePatMedrec");

                    return nResult;
                }
                catch (Exception excep)
                {
                    // Rollback comes before logging, so the failed write is discarded even if
                    // AddErrorLog throws.
                    tx.Rollback();
                    
                    AddErrorLog(excep);

                    throw new Exception(excep.TargetSite.ToString(), excep);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 更改门诊病历
        /// </summary>
        /// <param name="clsOutpMedrec">门诊病历</param>
        /// <returns>函数执行状态</returns>
        public int UpdatePatMedrec(IHDOutpMedrec clsOutpMedrec)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;

                    OutPatMedrecRules outPatMedrecRules = new OutPatMedrecRules(new OutPatMedrecDAO(session));
                    outPatMedrecRules.SetValidate(new OutPatMedrecValidate());

                    // Update shares the save's transaction pattern; only the rules method called
                    // differs.
                    outPatMedrecRules.UpdatePatMedrec(clsOutpMedrec);

                    nResult = 0;

                    tx.Commit();

                    StopSW("OutDocOperationService.PatMedrecService.UpdatePatMedrec");

                    return nResult;
                }
                catch (Exception excep)
                {
                    tx.Rollback();
                    
                    AddErrorLog(excep);

                    throw new Exception(excep.TargetSite.ToString(), excep);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 根据病人RID查询门诊病历列表
        /// </summary>
        /// <param name="strPatientId">病人编号</param>
        /// <param name="clsOutpMedrecList">门诊病历列表</param>
        /// <returns>函数执行状态</returns>
        public int GetPatMedrecList(string strPatientId, ref IHDOutpMedrecList clsOutpMedrecList)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult;

                OutPatMedrecRules outPatMedrecRules = new OutPatMedrecRules(new OutPatMedrecDAO(session));
                outPatMedrecRules.SetValidate(new OutPatMedrecValidate());

                // The patient's records come back in the ref list, and the status does not
                // distinguish an empty list from a filled one.
                outPatMedrecRules.GetPatMedrecList(strPatientId, ref clsOutpMedrecList);

                nResult = 0;

                StopSW("OutDocOperationService.PatMedrecService.GetPatMedrecList");

                return nResult;
            }
            catch (Exception excep)
            {
                AddErrorLog(excep);

                throw new Exception(excep.TargetSite.ToString(), excep);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 保存病历模板
        /// </summary>
        /// <param name="clsDiseaseDict">词典项</param>
        /// <returns>函数执行状态</returns>
        public int SaveMedrecTemplet(IHDDiseaseDict clsDiseaseDict)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;

                    OutPatMedrecRules outPatMedrecRules = new OutPatMedrecRules(new OutPatMedrecDAO(session));
                    outPatMedrecRules.SetValidate(new OutPatMedrecValidate());

                    // Templates are passed as IHDDiseaseDict items and saved in their own
                    // transaction.
                    outPatMedrecRules.SaveMedrecTemplet(clsDiseaseDict);

                    nResult = 0;

                    tx.Commit();

                    StopSW("OutDocOperationService.PatMedrecService.SaveMedrecTemplet");

                    return nResult;
                }
                catch (Exception excep)
                {
                    tx.Rollback();

                    AddErrorLog(excep);

                    throw new Exception(excep.TargetSite.ToString(), excep);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 获取病历模板集
        /// </summary>
        /// <param name="strDeptCode">科室编码</param>
        /// <param name="clsDiseaseDictList">病历模板集</param>
        /// <returns>函数执行状态</returns>
        public int GetMedrecTemplets(string strDeptCode, ref IHDDiseaseDictList clsDiseaseDictList)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int nResult;

                OutPatMedrecRules outPatMedrecRules = new OutPatMedrecRules(new OutPatMedrecDAO(session));
                outPatMedrecRules.SetValidate(new OutPatMedrecValidate());

                // Templates are looked up by department code and returned in the ref list; the
                // status is 0 even when none are found.
                outPatMedrecRules.GetMedrecTemplets(strDeptCode, ref clsDiseaseDictList);

                nResult = 0;

                StopSW("OutDocOperationService.PatMedrecService.GetMedrecTemplets");

                return nResult;
            }
            catch (Exception excep)
            {
                AddErrorLog(excep);

                throw new Exception(excep.TargetSite.ToString(), excep);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 删除病历模板
        /// </summary>
        /// <param name="clsDiseaseDict">词典项</param>
        /// <returns>函数执行状态</returns>
        public int DeleteMedrecTemplet(IHDDiseaseDict clsDiseaseDict)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;

                    OutPatMedrecRules outPatMedrecRules = new OutPatMedrecRules(new OutPatMedrecDAO(session));
                    outPatMedrecRules.SetValidate(new OutPatMedrecValidate());

                    // The whole dictionary item is handed to the rules call. No count is read, so
                    // unless that call throws, the delete commits and returns 0 whether or not a
                    // stored template matched.
                    outPatMedrecRules.DeleteMedrecTemplet(clsDiseaseDict);

                    nResult = 0;

                    tx.Commit();

                    StopSW("OutDocOperationService.PatMedrecService.DeleteMedrecTemplet");

                    return nResult;
                }
                catch (Exception excep)
                {
                    tx.Rollback();

                    AddErrorLog(excep);

                    throw new Exception(excep.TargetSite.ToString(), excep);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 更改病历模板
        /// </summary>
        /// <param name="clsDiseaseDict">词典项</param>
        /// <param name="strSymptom">病历模板具体内容</param>
        /// <returns>函数执行状态</returns>
        public int UpdateMedrecTemplet(IHDDiseaseDict clsDiseaseDict, string strSymptom)
        {
            ISession session = DataDeal.NHibernateDatabaseFactory.GetISession();
            using (NHibernate.ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    int nResult;

                    OutPatMedrecRules outPatMedrecRules = new OutPatMedrecRules(new OutPatMedrecDAO(session));
                    outPatMedrecRules.SetValidate(new OutPatMedrecValidate());

                    // The template text travels separately in strSymptom alongside the dictionary
                    // item it belongs to, and both are committed only if the rules call returns.
                    outPatMedrecRules.UpdateMedrecTemplet(clsDiseaseDict, strSymptom);

                    nResult = 0;

                    tx.Commit();

                    StopSW("OutDocOperationService.PatMedrecService.UpdateMedrecTemplet");

                    return nResult;
                }
                catch (Exception excep)
                {
                    tx.Rollback();

                    AddErrorLog(excep);

                    throw new Exception(excep.TargetSite.ToString(), excep);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
    }
}
