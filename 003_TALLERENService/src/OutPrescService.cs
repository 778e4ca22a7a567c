/*
 * Serves outpatient prescription work: drug and bill-item lookups, saving a group of prescription
 * rows, and deleting prescription rows for a visit. Every method opens its own NHibernate session,
 * builds an OutpPrescDAO on it with OutpPrescRules and an OutpPrescValidate attached, and passes
 * its arguments straight to the rules; lookup results come back through ref parameters. The two
 * save methods write four records in one transaction that is committed only after all four
 * succeed. Each delete method commits its own transaction for a single table. Errors are logged
 * and rethrown wrapped, and the session is disconnected on every exit.
 */
using System;
using TALLEREN.DataModel;
using DataDeal;
using NHibernate;
using DataDeal.IHDOutDocOperation;
using ModelMapping;
using DataDeal.IHDBasInfo;
using TALLEREN.ActCommon;
using TALLEREN.DataModel.DataSetModel;



namespace TALLEREN.Service
{
    /// <summary>
    /// 门诊处方
    /// </summary>
    public class OutPrescService : IHDWSBase, TALLEREN.IService.IOutPrescService
    {
        /// <summary>
        /// 1.1.2.10 处方项目查询
        /// </summary>
        /// <param name="clsOutpDoctorOrderItemsList">医嘱执行附加表列表</param> 
        /// <param name="strPatientID">病人ID</param>   
        /// <param name="strPhamCode">费用项目编码</param> 
        /// <param name="strPhamSpec">药品规格</param> 
        public int GetOutBillItemsList(string strPatientID, string strPhamCode, string strPhamSpec, ref IHDOutpDoctorOrderItemsList clsOutpDoctorOrderItemsList)
        {
            // This query opens no transaction; it only needs the session, which the finally block
            // disconnects on every exit.
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;
                // Each call builds a fresh DAO, rules object and validator on the new session;
                // none of them is kept between calls.
                OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                OutpPrescValidate clsValidate = new OutpPrescValidate();
                clsRules.SetValidate(clsValidate);

                // The rules fill the ref list and return a row count. The method returns 0 when
                // the count is above zero and 1 otherwise, so finding no matching items gives 1
                // rather than an error.
                int nCnt = clsRules.GetOutBillItemsList(strPatientID, strPhamCode, strPhamSpec, ref clsOutpDoctorOrderItemsList);
                if (nCnt > 0)
                {
                    nResult = 0;
                }
                StopSW("OutDocOperationService.OutPrescService.GetOutBillItemsList");
                return nResult;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                // The wrapping message is the signature of the method where the error arose, with
                // the original exception kept as the inner one.
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                clsSession.Disconnect();
            }
        }

        /// <summary>
        /// 1.1.2.11  根据药品品种编码取药品级别
        /// </summary>
        /// <param name="strChargeType">费用类型</param>
        /// <param name="strItemCode">药品编码</param>
        /// <param name="strItemSpec">药品规格</param>
        /// <param name="nConstrainedLevel">药品级别</param>
        public int GetOutBillItemsLevel(string strChargeType, string strItemCode, string strItemSpec, ref int nConstrainedLevel)
        {
            // Same shape as GetOutBillItemsList: no transaction, one session, and a result code
            // taken from the count the rules return.
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                // Only this method and GetOutBillItemsList can return 1; the other methods in this
                // class return 0 whenever no exception is thrown.
                int nResult = 1;
                OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                OutpPrescValidate clsValidate = new OutpPrescValidate();
                clsRules.SetValidate(clsValidate);

                // The level comes back through the ref int. The return code follows the count from
                // the rules: 1 or more gives 0, and 0 gives 1.
                int nCnt = clsRules.GetOutBillItemsLevel(strChargeType, strItemCode, strItemSpec, ref nConstrainedLevel);
                if (nCnt > 0)
                {
                    nResult = 0;
                }
                StopSW("OutDocOperationService.OutPrescService.GetOutBillItemsLevel");
                return nResult;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                clsSession.Disconnect();
            }
        }

        /// <summary>
        /// 1.1.1.12  医生保存一组处方中的药品（采用零散取药方式）
        /// </summary>
        /// <param name="clsOutpDoctorPresscMaster">门诊医生处方主表</param>
        /// <param name="clsOutpOrderDescTemp">门诊医嘱描述暂存</param>
        /// <param name="clsOutpBillItemsTemp">门诊费用项目暂存</param>
        /// <param name="clsOutpDoctorOrderITems">门诊医嘱执行附加表</param>

        public int SaveOutpPrescLittleAmount(
            IHDOutpDoctorPrescMaster clsOutpDoctorPresscMaster,
            IHDOutpOrderDescTemp clsOutpOrderDescTemp,
            IHDOutpBillItemsTemp clsOutpBillItemsTemp, 
            IHDOutpDoctorOrderItems clsOutpDoctorOrderITems)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            // All four inserts share this transaction, so a failure in any of them rolls back the
            // ones before it and no partial prescription group is stored.
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    // The validator is attached before the first insert, so every insert below
                    // runs with it in place.
                    OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                    OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                    OutpPrescValidate clsValidate = new OutpPrescValidate();
                    clsRules.SetValidate(clsValidate);

                    // The master row is inserted first, then the order description, the bill items
                    // and the order items, all through the same rules object and session. This
                    // variant writes the description and bill items as the Temp types.
                    clsRules.InsertOutpDoctorPrescMaster(clsOutpDoctorPresscMaster);
                    clsRules.InsertOutpOrderDescTemp(clsOutpOrderDescTemp);
                    clsRules.InsertOutpBillItemsTemp(clsOutpBillItemsTemp);
                    clsRules.InsertOutpDoctorOrderItems(clsOutpDoctorOrderITems);
                    // The result is fixed at 0; failures show up only as exceptions.
                    int nResult = 0;
                    clsTransaction.Commit();
                    StopSW("OutpService.DiagTreatAdminServer.SaveOutpPrescLittleAmount");
                    return nResult;
                }
                catch (Exception ex)
                {
                    // Rollback undoes every insert made in this call before the error is logged
                    // and rethrown.
                    clsTransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsSession.Disconnect();
                }
            }
        }

       /// <summary>
        /// 1.1.1.12  医生保存一组处方中的药品（采用整量取药方式）
        /// </summary>
       /// <param name="clsOutpDoctorPresscMaster">门诊医生处方主表</param>
       /// <param name="clsOutpOrderDesc">门诊医嘱描述</param>
       /// <param name="clsOutpBillItems">门诊费用项目</param>
       /// <param name="clsOutpDoctorOrderITems">门诊医嘱执行附加表</param>
        public int SaveOutpPrescEnoughAmount(
            IHDOutpDoctorPrescMaster clsOutpDoctorPresscMaster,
            IHDTBDOutpOrderDesc clsOutpOrderDesc,
            IHDTBDOutpBillItems clsOutpBillItems, 
            IHDOutpDoctorOrderItems clsOutpDoctorOrderITems)
        {
            // Same session and transaction shape as SaveOutpPrescLittleAmount; only the types used
            // for the description and bill items differ.
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                    OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                    OutpPrescValidate clsValidate = new OutpPrescValidate();
                    clsRules.SetValidate(clsValidate);

                    // The order description is written through a second DAO and rules pair built
                    // on the same session, so its insert joins the same transaction as the three
                    // OutpPrescRules inserts.
                    OutpOrderDescDAO clsDAO1 = new OutpOrderDescDAO(clsSession);
                    OutpOrderDescRules clsRules1 = new OutpOrderDescRules(clsDAO1);
                    OutpOrderDescValidate clsValidate1 = new OutpOrderDescValidate();
                    clsRules1.SetValidate(clsValidate1);

                    // The insert order is the same as in SaveOutpPrescLittleAmount (master,
                    // description, bill items, order items), but here the description and bill
                    // items use the non-Temp types.
                    clsRules.InsertOutpDoctorPrescMaster(clsOutpDoctorPresscMaster);
                    clsRules1.InsertOutpOrderDesc(clsOutpOrderDesc);
                    clsRules.InsertOutpBillItems(clsOutpBillItems);
                    clsRules.InsertOutpDoctorOrderItems(clsOutpDoctorOrderITems);
                    int nResult = 0;
                    // Commit happens only after all four inserts return, so either the whole group
                    // is stored or none of it is.
                    clsTransaction.Commit();
                    StopSW("OutpService.DiagTreatAdminServer.SaveOutpPrescEnoughAmount");
                    return nResult;
                }
                catch (Exception ex)
                {
                    clsTransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 1.1.1.3 门诊医生处方主表查询（一天）
        /// </summary>
        /// <param name="strPatId">病人ID</param> 
        /// <param name="dtStartVisitDate">就诊开始日期</param> 
        /// <param name="dtEndVisitDate">就诊结束日期</param> 
        /// <param name="clsOutpDoctorPrescMasterList">门诊医生处方主表列表</param>
        public int GetOrderListByDay(string strPatId, DateTime dtStartVisitDate, DateTime dtEndVisitDate, ref IHDTBDOutpDoctorPrescMasterList clsOutpDoctorPrescMasterList)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            // A transaction is begun here but never committed. It ends when the using block
            // disposes it, after the finally block has disconnected the session.
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                    OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                    OutpPrescValidate clsValidate = new OutpPrescValidate();
                    clsRules.SetValidate(clsValidate);

                    // The rules fill the ref list for the patient and the visit date range from
                    // start to end. No count is checked here, so a range with no prescriptions
                    // still returns 0.
                    clsRules.GetOrderListByDay(strPatId, dtStartVisitDate, dtEndVisitDate, ref clsOutpDoctorPrescMasterList);
                    int nResult = 0;
                    StopSW("OutpService.DiagTreatAdminServer.GetOrderListByDay");
                    return nResult;
                }
                catch (Exception ex)
                {
                    // No rollback is issued on failure; the exception is only logged and rethrown
                    // wrapped.
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsSession.Disconnect();
                }
            }
        }


        /// <summary>
        /// 1.1.2.5  根据费用类型查询药房存储类型
        /// </summary>
        /// <param name="strChargeTypeName">费用类型名称</param>
        /// <param name="strStorageType">药房存储类型</param>
        public int GetStorageTypeByChargeType(string strChargeTypeName, ref string strStorageType)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            // As in the other lookups, the transaction opened here is only disposed, never
            // committed.
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                    OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                    OutpPrescValidate clsValidate = new OutpPrescValidate();
                    clsRules.SetValidate(clsValidate);

                    // The rules write the storage type into the ref string. The method returns 0
                    // whenever the call does not throw, so only strStorageType shows whether
                    // anything was found.
                    clsRules.GetStorageTypeByChargeType(strChargeTypeName, ref strStorageType);
                    int nResult = 0;
                    StopSW("OutpService.DiagTreatAdminServer.GetStorageTypeByChargeType");
                    return nResult;
                }
                catch (Exception ex)
                {
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 1.1.2.6  根据药房存储类型查询药房存储编码名称
        /// </summary>
        /// <param name="strStorageType">药房存储类型</param>
        /// <param name="strStorageCode">药房存储编码</param>
        /// <param name="strStorageName">药房存储名称</param>
        public int GetStorageInfoBystorageType(string strStorageType, ref string strStorageCode, ref string strStorageName)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                    OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                    OutpPrescValidate clsValidate = new OutpPrescValidate();
                    clsRules.SetValidate(clsValidate);

                    // Takes a storage type of the kind GetStorageTypeByChargeType returns and
                    // fills both the storage code and name through ref strings; the return code is
                    // 0 unless the rules throw.
                    clsRules.GetStorageInfoBystorageType(strStorageType, ref strStorageCode, ref strStorageName);
                    int nResult = 0;
                    StopSW("OutpService.DiagTreatAdminServer.GetStorageInfoBystorageType");
                    return nResult;
                }
                catch (Exception ex)
                {
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 1.1.2.7  查询药品药物标准
        /// </summary>
        /// <param name="nSupplyIndicator">是否供药</param> 
        /// <param name="strStorageType">药房存储类型</param>
        /// <param name="strStorage">药房存储代码</param>
        /// <param name="strDrugCode">药品代码</param>
        /// <param name="clsDrugStock">药物标准</param>
        public int GetDrugStandard(int nSupplyIndicator, string strStorageType, string strStorage, string strDrugCode, ref DrugStock clsDrugStock)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                    OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                    OutpPrescValidate clsValidate = new OutpPrescValidate();
                    clsRules.SetValidate(clsValidate);

                    // The supply indicator, storage type, storage code and drug code are passed
                    // through unchanged. The drug standard comes back as a DrugStock through the
                    // ref argument, and nothing here checks whether it was filled.
                    clsRules.GetDrugStandard(nSupplyIndicator, strStorageType, strStorage, strDrugCode, ref clsDrugStock);
                    int nResult = 0;
                    StopSW("OutpService.DiagTreatAdminServer.GetDrugStandard");
                    return nResult;
                }
                catch (Exception ex)
                {
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 1.1.2.8  查药房药品库存限量
        /// </summary>
        /// <param name="strStorageCode">药房存储编码</param>
        /// <param name="strStorageName">药房存储名称</param>
        /// <param name="nLimitDay">发药最大供应量，单位：天</param>
        public int GetLimitDayByStorgeCode(string strStorageCode, ref string strStorageName, ref int nLimitDay)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                    OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                    OutpPrescValidate clsValidate = new OutpPrescValidate();
                    clsRules.SetValidate(clsValidate);

                    // Given a storage code, the rules fill both the storage name and nLimitDay
                    // through the refs, so one call yields the name and the day limit together.
                    clsRules.GetLimitDayByStorgeCode(strStorageCode, ref strStorageName, ref nLimitDay);
                    int nResult = 0;
                    StopSW("OutpService.DiagTreatAdminServer.GetLimitDayByStorgeCode");
                    return nResult;
                }
                catch (Exception ex)
                {
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsSession.Disconnect();
                }
            }
        }

        ///  <summary>
         ///1.1.2.13 根据代码查询疾病 
        ///  </summary>
        /// <param name="strItemCode">疾病编码</param>
        /// <param name="strItemSpec">名称</param>
        /// <param name="strUnit">单位</param>
        /// <param name="strSm">说明</param> 
        public int GetSpecialDiseaseEntity(string strItemCode, string strItemSpec, string strUnit, ref string strSm)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            // Like GetOutBillItemsList, this lookup opens no transaction and disconnects the
            // session in finally.
            try
            {
                StartSW();
                OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                OutpPrescValidate clsValidate = new OutpPrescValidate();
                clsRules.SetValidate(clsValidate);

                // Only strSm is returned. The code, spec and unit inputs go to the rules
                // unchanged, and the method returns 0 whenever no exception is raised.
                clsRules.GetSpecialDiseaseEntity(strItemCode, strItemSpec, strUnit, ref strSm);
                int nResult = 0;
                StopSW("OutDocOperationService.OutPrescService.DelOutpDoctorOrderItems");
                return nResult;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                clsSession.Disconnect();
            }
        }

        /// <summary>
        ///1.1.2.14 根据费用类型查询该病人适用的某费用类型的散装药的价格调整情况 
        /// </summary>
        /// <param name="strChargeType">费用类型</param>
        /// <param name="clsChargePriceSchedule">费用价格调整表</param> 
        public int GetChargePriceSchedule(string strChargeType, ref ChargePriceSchedule clsChargePriceSchedule)
        {
            // Read-only: the transaction is begun but never committed, and the catch only logs and
            // rethrows.
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                    OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                    OutpPrescValidate clsValidate = new OutpPrescValidate();
                    clsRules.SetValidate(clsValidate);

                    // The rules fill the ChargePriceSchedule passed by ref for the given charge
                    // type; the return is 0 for any call that does not throw.
                    clsRules.GetChargePriceSchedule(strChargeType, ref clsChargePriceSchedule);
                    int nResult = 0;
                    StopSW("OutpService.DiagTreatAdminServer.GetChargePriceSchedule");
                    return nResult;
                }
                catch (Exception ex)
                {
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsSession.Disconnect();
                }
            }
        }

        /// <summary>
        ///1.1.2.15 根据药品项目类型，输入码查询药品字典 
        /// </summary>
        /// <param name="strInputCode">输入码</param>
        /// <param name="chUserFlag">使用级别</param>
        /// <param name="strChargeType">药品项目类型</param>
        /// <param name="strDrugCode">药品代码</param>
        /// <param name="chItemClass">药品费用类型</param>
        /// <param name="clsDrugNameDict">药品字典</param>
        public int GetOutpOrderDict(string strInputCode, char chUserFlag, string strChargeType, string strDrugCode, char chItemClass, ref DrugNameDict clsDrugNameDict)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                    OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                    OutpPrescValidate clsValidate = new OutpPrescValidate();
                    clsRules.SetValidate(clsValidate);

                    // All six arguments go to the rules unchanged, including the two char flags,
                    // and the matching dictionary entry comes back through the ref DrugNameDict.
                    clsRules.GetOutpOrderDict(strInputCode, chUserFlag, strChargeType, strDrugCode, chItemClass, ref clsDrugNameDict);
                    int nResult = 0;
                    StopSW("OutpService.DiagTreatAdminServer.GetOutpOrderDict");
                    return nResult;
                }
                catch (Exception ex)
                {
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsSession.Disconnect();
                }
            }
        }


        /// <summary>
        /// 1.1.2.16  删除门诊医生医嘱处方主表
        /// </summary>
        /// <param name="dtVisitDate">就诊日期</param> 
        /// <param name="nVisitNo">就诊序号</param> 
        public int DelOutpDoctorPrescMaster(System.DateTime dtVisitDate, int nVisitNo)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                    OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                    OutpPrescValidate clsValidate = new OutpPrescValidate();
                    clsRules.SetValidate(clsValidate);

                    // Rows are selected by visit date plus visit number, and this delete commits
                    // on its own. Removing a full prescription with this method and the other
                    // three delete methods therefore takes four separate commits. A failure in a
                    // later call does not restore rows removed by an earlier one.
                    clsRules.DelOutpDoctorPrescMaster(dtVisitDate, nVisitNo);
                    int nResult = 0;
                    // Unlike the lookup methods, the delete path commits, and its catch rolls back
                    // before logging.
                    clsTransaction.Commit();
                    StopSW("OutDocOperationService.OutPrescService.DelOutpDoctorPrescMaster");
                    return nResult;
                }
                catch (Exception ex)
                {
                    clsTransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 1.1.2.17  删除门诊医嘱暂存
        /// </summary>
        /// <param name="dtVisitDate">就诊日期</param> 
        /// <param name="nVisitNo">就诊序号</param> 
        public int DelOutpOrderDescTemp(System.DateTime dtVisitDate, int nVisitNo)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                    OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                    OutpPrescValidate clsValidate = new OutpPrescValidate();
                    clsRules.SetValidate(clsValidate);

                    // Same pattern as DelOutpDoctorPrescMaster, applied to the Temp order
                    // description rows selected by visit date and number.
                    clsRules.DelOutpOrderDescTemp(dtVisitDate, nVisitNo);
                    int nResult = 0;
                    clsTransaction.Commit();
                    StopSW("OutDocOperationService.OutPrescService.DelOutpOrderDescTemp");
                    return nResult;
                }
                catch (Exception ex)
                {
                    clsTransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 1.1.2.18  删除门诊费用项目暂存
        /// </summary>
        /// <param name="dtVisitDate">就诊日期</param> 
        /// <param name="nVisitNo">就诊序号</param> 
        public int DelOutpBillItemsTemp(System.DateTime dtVisitDate, int nVisitNo)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                    OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                    OutpPrescValidate clsValidate = new OutpPrescValidate();
                    clsRules.SetValidate(clsValidate);

                    // Same pattern again for the Temp bill item rows; its commit does not depend
                    // on the other delete methods.
                    clsRules.DelOutpBillItemsTemp(dtVisitDate, nVisitNo);
                    int nResult = 0;
                    clsTransaction.Commit();
                    StopSW("OutDocOperationService.OutPrescService.DelOutpBillItemsTemp");
                    return nResult;
                }
                catch (Exception ex)
                {
                    clsTransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsSession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 1.1.2.19  删除医嘱执行附加表
        /// </summary>
        /// <param name="dtVisitDate">就诊日期</param> 
        /// <param name="nVisitNo">就诊序号</param> 
        public int DelOutpDoctorOrderItems(System.DateTime dtVisitDate, int nVisitNo)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    StartSW();
                    OutpPrescDAO clsDAO = new OutpPrescDAO(clsSession);
                    OutpPrescRules clsRules = new OutpPrescRules(clsDAO);
                    OutpPrescValidate clsValidate = new OutpPrescValidate();
                    clsRules.SetValidate(clsValidate);

                    // Removes the order item rows for the visit in its own transaction, committed
                    // here or rolled back in the catch on failure.
                    clsRules.DelOutpDoctorOrderItems(dtVisitDate, nVisitNo);
                    int nResult = 0;
                    clsTransaction.Commit();
                    StopSW("OutDocOperationService.OutPrescService.DelOutpDoctorOrderItems");
                    return nResult;
                }
                catch (Exception ex)
                {
                    clsTransaction.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsSession.Disconnect();
                }
            }
        }


    }
}
