/*
 * Exposes outpatient bill-item, order-description, prescription-storage and
 * doctor-prescription-item operations as service methods. Each method opens its own NHibernate
 * session, builds a rules object over a DAO bound to that session, attaches a validator through
 * SetValidate, and hands the work to one rules call. Writes run inside a transaction that is
 * committed only after the rules call returns. Reads differ: some commit their transaction, some
 * leave it uncommitted, and two open none. Every method calls StartSW before the work and StopSW
 * with an operation label after it. On any exception it logs through AddErrorLog, rethrows a new
 * Exception built from the failure's TargetSite, and disconnects the session in a finally block.
 */
using System;
using TALLEREN.IService;
using TALLEREN.DataModel;
using DataDeal;
using DataDeal.IHDSystemInfo;
using DataDeal.IHDOutDocOperation;
using NHibernate;
using System.ServiceModel.Activation;
using ModelMapping;

namespace TALLEREN.Service
{
    /// <summary>
    /// 门诊医生诊疗接口
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode =AspNetCompatibilityRequirementsMode.Allowed)]
    public class OutDocPrescService:IHDWSBase, IOutDocPrescService
    {
        /// <summary>
        /// 插入门诊处方项目信息
        /// </summary>
        /// <param name="clsListOutpBillItem"></param>
        /// <returns></returns>
        public int InsertOutpBillItemList(IHDTBDOutpBillItemsList clsListOutpBillItem)
        {
            // A fresh session is taken on each call. The DAO, the rules object and the transaction
            // below all use this same session, so anything the rules call writes through the DAO
            // falls inside this transaction.
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    // The rules object wraps a DAO built on the current session. SetValidate is
                    // called before the rules method, and every method in this class keeps that
                    // order.
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    iRules.InsertOutpBillItemList(clsListOutpBillItem);
                    // Commit runs only after the whole list has passed through the rules call. If
                    // that call throws, Commit is skipped and the catch rolls the transaction
                    // back.
                    tx.Commit();
                    // StopSW is reached only on the success path. When an exception is thrown,
                    // this label is never passed.
                    this.StopSW("OutpService.DiagTreatAdminServer.InsertOutpBillItemList");
                    // A normal return always yields 0. Failure is reported only by the thrown
                    // exception, so callers cannot get a nonzero code from this method.
                    return 0;
                }
                catch (Exception ex)
                {
                    // Rollback comes before logging, so the transaction is already ended even if
                    // AddErrorLog itself throws.
                    tx.Rollback();
                    this.AddErrorLog(ex);
                    // The new exception's message is the TargetSite text of the original failure,
                    // which describes the method where it was thrown. The original exception is
                    // kept as InnerException, so its own message and stack are still reachable
                    // there.
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    // This finally sits inside the using block. Disconnect therefore runs on both
                    // success and failure, and always before the using block disposes the
                    // transaction.
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 更新门诊处方项目信息
        /// </summary>
        /// <param name="clsOutpBillItem"></param>
        /// <returns></returns>
        public int UpdateOutpBillItem(IHDTBDOutpBillItems clsOutpBillItem)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // A single item goes to the rules update under the same session, transaction,
                    // rollback-on-failure and 0-on-success flow as the list insert.
                    iRules.UpdateOutpBillItem(clsOutpBillItem);
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.UpdateOutpBillItem");
                    return 0;
                }
                catch (Exception ex)
                {
                    tx.Rollback();
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 删除门诊处方项目信息
        /// </summary>
        /// <param name="dtVisitDate"></param>
        /// <param name="nVisitNo"></param>
        /// <param name="nItemNo"></param>
        /// <returns></returns>
        public int DeleteOutpBillItem(DateTime dtVisitDate, int nVisitNo, int nItemNo)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // The item is identified by visit date, visit number and item number together,
                    // passed in that order. Note the date-first order, which DeleteOrderInfo and
                    // DeleteOutpBillItems reverse.
                    iRules.DeleteOutpBillItem(dtVisitDate,nVisitNo,nItemNo);
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.DeleteOutpBillItem");
                    return 0;
                }
                catch (Exception ex)
                {
                    tx.Rollback();
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 查询门诊处方项目信息
        /// </summary>
        /// <param name="dtVisitDate"></param>
        /// <param name="nVisitNO"></param>
        /// <param name="clsListOutpBillItem"></param>
        /// <returns></returns>
        public int GetOutpBillItems(DateTime dtVisitDate, int nVisitNO, ref IHDTBDOutpBillItemsList clsListOutpBillItem)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // The list is passed by ref, so the rules call may replace the caller's
                    // instance rather than only fill it. The caller reads the result from the same
                    // argument after return.
                    iRules.GetOutpBillItems(dtVisitDate, nVisitNO, ref clsListOutpBillItem);
                    // This lookup commits its transaction, unlike GetOutpBillItemsByPatId and the
                    // other queries further down, which never commit.
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.GetOutpBillItems");
                    return 0;
                }
                catch (Exception ex)
                {
                    tx.Rollback();
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 查询门诊医嘱描述信息
        /// </summary>
        /// <param name="dtVisitDate"></param>
        /// <param name="nVisitNO"></param>
        /// <param name="clsOutpOrdeDesc"></param>
        /// <returns></returns>
        public int GetOutpOrderDesc(DateTime dtVisitDate, int nVisitNO, ref TALLEREN.DataModel.IHDTBDOutpOrderDesc clsOutpOrdeDesc)
        {
            // No transaction is opened in this method. The session is used directly and is only
            // disconnected in the finally.
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                // nRet starts at 1 and becomes 0 only when the rules call returns a positive
                // value. For example, nFlag 3 gives 0, while nFlag 0 or -1 leaves 1, so a normal
                // return here can be either code.
                int nRet = 1;
                OutpOrderDescRules clsOutpOrderDescRules = new OutpOrderDescRules(new OutpOrderDescDAO(iSession));
                clsOutpOrderDescRules.SetValidate(new OutpOrderDescValidate());
                int nFlag = clsOutpOrderDescRules.GetOutpOrderDesc(dtVisitDate, nVisitNO, ref clsOutpOrdeDesc);
                if (nFlag > 0)
                {
                    nRet = 0;
                }
                this.StopSW("OutpService.DiagTreatAdminServer.GetOutpOrderDesc");
                return nRet;
            }
            catch (Exception ex)
            {
                // With no transaction there is nothing to roll back. The catch only logs the
                // exception and wraps it.
                this.AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                iSession.Disconnect();
            }
        }
        /// <summary>
        /// 插入门诊医嘱描述信息
        /// </summary>
        /// <param name="clsOutpOrderDesc"></param>
        /// <returns></returns>
        public int InsertOutpOrderDesc(ref IHDTBDOutpOrderDesc clsOutpOrderDesc)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    // Two rules objects are created on the same session: one for order
                    // descriptions and one for system policy. Both run under the single
                    // transaction opened above, so the date lookup and the insert commit or fail
                    // together.
                    OutpOrderDescRules clsOutpOrderDescRules = new OutpOrderDescRules(new OutpOrderDescDAO(iSession));
                    clsOutpOrderDescRules.SetValidate(new OutpOrderDescValidate());
                    SystemPolicyRules iSystem = new SystemPolicyRules(new SystemPolicyDAO(iSession));
                    iSystem.SetValidate(new SystemPolicyValidate());
                    // A new DateTime is DateTime.MinValue until GetDBSysDate fills it through ref.
                    // If that call leaves it unassigned, MinValue is what gets written into the
                    // record.
                    DateTime dtSysDate = new DateTime();
                    iSystem.GetDBSysDate(ref dtSysDate);
                    // Whatever visit date the caller supplied is overwritten with the database
                    // time before the insert. Because the parameter is ref, the caller sees the
                    // stored date in its own variable afterwards.
                    clsOutpOrderDesc.dtVisitDate = dtSysDate;
                    clsOutpOrderDescRules.InsertOutpOrderDesc(clsOutpOrderDesc);
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.InsertOutpOrderDesc");
                    return 0;
                }
                catch (Exception ex)
                {
                    // Both the date lookup and the insert are undone together here, since they
                    // share this one transaction.
                    tx.Rollback();
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 查询门诊处方存储信息
        /// </summary>
        /// <param name="strChargeTypeName"></param>
        /// <param name="clsListOutpPrescStorage"></param>
        /// <returns></returns>
        public int SearchOutpPrescStorage(string strChargeTypeName, ref TALLEREN.DataModel.IHDOutpPrescStorageList clsListOutpPrescStorage)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                // This uses the same 0/1 mapping as GetOutpOrderDesc. A positive result from the
                // rules call yields 0; zero or a negative result yields 1.
                int nRet = 1;
                IHDOutpPrescStorageRules clsOutpPrescStorageRules = new IHDOutpPrescStorageRules(new IHDOutpPrescStorageDAO(iSession));
                clsOutpPrescStorageRules.SetValidate(new IHDOutpPrescStorageValidate());
                // The charge type name is passed to the rules object unchanged. Results come back
                // through the ref list, and no transaction is opened for this search.
                int nRes = clsOutpPrescStorageRules.SearchOutpPrescStorage(strChargeTypeName, ref clsListOutpPrescStorage);
                if (nRes > 0)
                {
                    nRet = 0;
                }
                this.StopSW("OutpService.DiagTreatAdminServer.SearchOutpPrescStorage");
                return nRet;
            }
            catch (Exception ex)
            {
                this.AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                iSession.Disconnect();
            }
        }

        /// <summary>
        /// 插入门诊医生开单专用项目信息
        /// </summary>
        /// <param name="clsListOutpDoctorPrescItems"></param>
        /// <returns></returns>
        public int InsertOutpDoctorPrescItemsList(IHDTBDOutpDoctorPrescItemsList clsListOutpDoctorPrescItems)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpDoctorPrescItemsRules iRules = new OutpDoctorPrescItemsRules(new OutpDoctorPrescItemsDAO(iSession));
                    iRules.SetValidate(new OutpDoctorPrescItemsValidate());
                    // The whole list is handled by one rules call under one transaction. If
                    // anything in it throws, the catch below rolls the full list back.
                    iRules.InsertOutpDoctorPrescItemsList(clsListOutpDoctorPrescItems);
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.InsertOutpDoctorPrescItemsList");
                    return 0;
                }
                catch (Exception ex)
                {
                    tx.Rollback();
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 查询门诊医生开单专用项目信息
        /// </summary>
        /// <param name="dtVisitDate"></param>
        /// <param name="nVisitNO"></param>
        /// <param name="clsListOutpDoctorPrescItems"></param>
        /// <returns></returns>
        public int GetOutpDoctorPrescItemsList(DateTime dtVisitDate, int nVisitNO, ref IHDTBDOutpDoctorPrescItemsList clsListOutpDoctorPrescItems)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpDoctorPrescItemsRules iRules = new OutpDoctorPrescItemsRules(new OutpDoctorPrescItemsDAO(iSession));
                    iRules.SetValidate(new OutpDoctorPrescItemsValidate());
                    // This lookup is keyed by visit date and number, the same as GetOutpBillItems.
                    // Like that method, it commits its transaction before returning.
                    iRules.GetOutpDoctorPrescItemsList(dtVisitDate, nVisitNO, ref clsListOutpDoctorPrescItems);
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.GetOutpDoctorPrescItemsList");
                    return 0;
                }
                catch (Exception ex)
                {
                    tx.Rollback();
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }


        /// <summary>
        /// 取得门诊收费项目信息
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <param name="nOutpID"></param>
        /// <param name="clsOutpBillItemList"></param>
        /// <returns></returns>
        public int GetOutpBillItemsByPatId(string strPatientID, int nOutpID, ref TALLEREN.DataModel.IHDTBDOutpBillItemsList clsOutpBillItemList)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            // A transaction is opened here but is neither committed nor rolled back in this
            // method. It ends only when the using block disposes it, after the finally has already
            // disconnected the session.
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // Rows are selected by patient ID and outpatient ID rather than by visit date
                    // and number. The result is returned through the ref list.
                    iRules.GetOutpBillItemsByPatId(strPatientID, nOutpID, ref clsOutpBillItemList);
                    this.StopSW("OutpService.DiagTreatAdminServer.GetOutpBillItemsByPatId");
                    return 0;
                }
                catch (Exception ex)
                {
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 获得项目单价
        /// </summary>
        /// <param name="strItemCode"></param>
        /// <param name="chItemClass"></param>
        /// <param name="clsCharge"></param>
        /// <returns></returns>
        public int GetItemCosts(string strItemCode, char chItemClass, ref TALLEREN.DataModel.IHDTBDOutpPriceInfoList clsCharge)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // The item code and the single-character item class are passed through
                    // unchanged. Price entries come back through the ref list, and no commit
                    // follows.
                    iRules.GetItemCosts(strItemCode, chItemClass, ref clsCharge);
                    this.StopSW("OutpService.DiagTreatAdminServer.GetItemCosts");
                    return 0;
                }
                catch (Exception ex)
                {
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 获得门诊病人就诊最大次数
        /// </summary>
        /// <param name="strPatCode"></param>
        /// <param name="nOutpCode"></param>
        /// <param name="nItemCode"></param>
        /// <returns></returns>
        public int GetMaxItemCode(string strPatCode, int nOutpCode, ref int nItemCode)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // nItemCode is both input and output. If the rules call does not assign it,
                    // the caller keeps the value it passed in.
                    iRules.GetMaxItemCode(strPatCode, nOutpCode, ref nItemCode);
                    this.StopSW("OutpService.DiagTreatAdminServer.GetMaxItemCode");
                    return 0;
                }
                catch (Exception ex)
                {
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 获得门诊处方索引和时间
        /// </summary>
        /// <param name="strPatCode"></param>
        /// <param name="nOutpCode"></param>
        /// <param name="nChargeFlag"></param>
        /// <param name="strPerformedBy"></param>
        /// <param name="nVisitNo"></param>
        /// <param name="dtVisitDate"></param>
        /// <returns></returns>
        public int GetClinicIndexAndTime(string strPatCode, int nOutpCode, int nChargeFlag, string strPerformedBy, ref int nVisitNo, ref DateTime dtVisitDate)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // The first four arguments are inputs passed unchanged. The visit number and
                    // visit date come back to the caller through the two ref parameters.
                    iRules.GetClinicIndexAndTime(strPatCode, nOutpCode, nChargeFlag,  strPerformedBy, ref nVisitNo, ref dtVisitDate );
                    this.StopSW("OutpService.DiagTreatAdminServer.GetClinicIndexAndTime");
                    return 0;
                }
                catch (Exception ex)
                {
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 删除医嘱信息
        /// </summary>
        /// <param name="nVisitCode"></param>
        /// <param name="dtVisitTime"></param>
        /// <returns></returns>
        public int DeleteOrderInfo(int nVisitCode, DateTime dtVisitTime)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // Arguments are given as visit number, then date. This is the reverse of
                    // DeleteOutpBillItem's date-first order, so keep it when calling.
                    iRules.DeleteOrderInfo(nVisitCode, dtVisitTime);
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.DeleteOrderInfo");
                    return 0;
                }
                catch (Exception ex)
                {
                    // Unlike the methods above DeleteOrderInfo, no Rollback is called here. The
                    // uncommitted transaction is ended by the using block's disposal after
                    // Disconnect.
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 删除处方
        /// </summary>
        /// <param name="nVisitCode"></param>
        /// <param name="dtVisitTime"></param>
        /// <returns></returns>
        public int DeleteOutpBillItems(int nVisitCode, DateTime dtVisitTime)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // This takes only the visit number and date, with no item number, in contrast
                    // to DeleteOutpBillItem. The rules call decides which rows that pair covers.
                    iRules.DeleteOutpBillItems(nVisitCode, dtVisitTime);
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.DeleteOutpBillItems");
                    return 0;
                }
                catch (Exception ex)
                {
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 注销已有病史信息
        /// </summary>
        /// <param name="nOutpCode"></param>
        /// <param name="strPatCode"></param>
        /// <param name="nItemCode"></param>
        /// <returns></returns>
        public int DeleteLocalValuation(int nOutpCode, string strPatCode, int nItemCode)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // The key is outpatient code, patient code and item number, in that order.
                    // This differs from GetMaxItemCode, which takes the patient code before the
                    // outpatient code.
                    iRules.DeleteLocalValuation(nOutpCode, strPatCode, nItemCode);
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.DeleteLocalValuation");
                    return 0;
                }
                catch (Exception ex)
                {
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        #region  保存相关信息

        /// <summary>
        /// 保存医嘱信息
        /// </summary>
        /// <param name="clsClinicOrder"></param>
        /// <returns></returns>
        public int SaveClinicOrderInfo(  IHDTBDOutpOrderDescList clsClinicOrder)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // The whole order-description list goes to OutpBillItemRules, not
                    // OutpOrderDescRules. It is committed once, after the single rules call
                    // returns.
                    iRules.SaveClinicOrderInfo(clsClinicOrder);
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.SaveClinicOrderInfo");
                    return 0;
                }
                catch (Exception ex)
                {
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 保存医生助手
        /// </summary>
        /// <param name="clsOutpDoctorAssistant"></param>
        /// <returns></returns>
        public int SaveOutpDoctorAssistant(  OutpDoctorAssistant clsOutpDoctorAssistant)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // The OutpDoctorAssistant object is passed straight to the bill-item rules
                    // object. It is committed once the rules call returns and is not rolled back
                    // explicitly on failure.
                    iRules.SaveOutpDoctorAssistant(clsOutpDoctorAssistant);
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.SaveOutpDoctorAssistant");
                    return 0;
                }
                catch (Exception ex)
                {
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 删除门诊处方交费日志信息
        /// </summary>
        /// <param name="nVisitNo"></param>
        /// <param name="dtVisitDate"></param>
        /// <returns></returns>
        public int DeleteOutpOrderDescTemp(  Int32 nVisitNo, DateTime dtVisitDate)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // Order-description temp rows are removed through OutpBillItemRules, not
                    // OutpOrderDescRules. The key is visit number, then visit date.
                    iRules.DeleteOutpOrderDescTemp(nVisitNo,dtVisitDate);
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.DeleteOutpOrderDescTemp");
                    return 0;
                }
                catch (Exception ex)
                {
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 删除处方交费日志
        /// </summary>
        /// <param name="nVisitNo"></param>
        /// <param name="dtVisitDate"></param>
        /// <returns></returns>
        public int DeleteOutpBillItemsTemp(  Int32 nVisitNo, DateTime dtVisitDate)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // This takes the same visit number and date pair, in the same order, as
                    // DeleteOutpOrderDescTemp. Each delete runs in its own transaction, so calling
                    // both does not make them atomic together.
                    iRules.DeleteOutpBillItemsTemp(nVisitNo,dtVisitDate);
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.DeleteOutpBillItemsTemp");
                    return 0;
                }
                catch (Exception ex)
                {
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 保存门诊医嘱细项信息
        /// </summary>
        /// <param name="clsOutpOrderDescTemp"></param>
        /// <returns></returns>
        public int SaveOutpOrderDescTemp(ModelMapping.OutpOrderDesc clsOutpOrderDescTemp)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // The parameter is the ModelMapping.OutpOrderDesc type, not the
                    // TALLEREN.DataModel type that InsertOutpOrderDesc takes. Unlike
                    // InsertOutpOrderDesc, no visit date is set here before saving.
                    iRules.SaveOutpOrderDescTemp(clsOutpOrderDescTemp);
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.SaveOutpOrderDescTemp");
                    return 0;
                }
                catch (Exception ex)
                {
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 保存门诊处方交费信息
        /// </summary>
        /// <param name="clsOutpBillItemsTemp"></param>
        /// <returns></returns>
        public int SaveOutpBillItemsTemp( TALLEREN.DataModel.IHDTBDOutpBillItemsList clsOutpBillItemsTemp)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // The whole temp list is saved by one rules call and committed after it
                    // returns. This uses the same DataModel list type as InsertOutpBillItemList,
                    // but a different rules method.
                    iRules.SaveOutpBillItemsTemp(clsOutpBillItemsTemp);
                    tx.Commit();
                    this.StopSW("OutpService.DiagTreatAdminServer.SaveOutpBillItemsTemp");
                    return 0;
                }
                catch (Exception ex)
                {
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 取得处方项目信息日志
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <param name="nOutpID"></param>
        /// <param name="clsOutpBillItemList"></param>
        /// <returns></returns>
        public int GetOutBillItemsTemp(string strPatientID, int nOutpID, ref IHDTBDOutpBillItemsList clsOutpBillItemList)
        {
            ISession iSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = iSession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    OutpBillItemRules iRules = new OutpBillItemRules(new OutpBillItemDAO(iSession));
                    iRules.SetValidate(new OutpBillItemValidate());
                    // The inputs match GetOutpBillItemsByPatId, patient ID and outpatient ID, but
                    // a separate rules method is called. Results return through the ref list, and
                    // the transaction is never committed.
                    iRules.GetOutBillItemsTemp(strPatientID, nOutpID, ref clsOutpBillItemList);
                    this.StopSW("OutpService.DiagTreatAdminServer.GetOutBillItemsTemp");
                    return 0;
                }
                catch (Exception ex)
                {
                    this.AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    iSession.Disconnect();
                }
            }
        }

        #endregion
    }
}
