/*
 * Exposes batch operations on the links between doctors' orders and their costs, plus one medicine
 * cost lookup, each as a single service call. Every method opens its own NHibernate session,
 * builds a DAO on it, wraps that in a rules object with a validator attached, and hands the real
 * work to the rules. Writing methods run in one transaction that is committed only after all rows
 * are processed and rolled back on any exception, so a batch is stored completely or not at all.
 * Methods return 0 on success or when rows are found. Failures are logged and rethrown, wrapped in
 * a new Exception.
 */
using System;
using System.ServiceModel.Activation;
using TALLEREN.DataModel;
using DataDeal;
using NHibernate;
using DataDeal.IHDDoctorOrderPrice;
using ModelMapping;
using DataDeal.IHDBasInfo;
using TALLEREN.ActCommon;
using TALLEREN.DataModel.DataSetModel;



namespace TALLEREN.Service
{
    /// <summary>
    /// 医生站医嘱计价
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class OrderPriceService : IHDWSBase, TALLEREN.IService.IOrderPriceService
    {
        /// <summary>
        ///  批量插入医嘱病价关系
        /// </summary>
        /// <param name="clsListOrderCost">病人-医令-计价列表</param>
        public int InsertOrderCostList(IHDOrderCostList clsListOrderCost)
        {
            // Each call gets its own session, and the finally block disconnects it whether the
            // call succeeds or throws.
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    // The initial 1 is never returned: the method either reaches the commit and
                    // returns 0, or leaves through the exception path.
                    int nResult = 1;
                    StartSW();
                    // The DAO, rules and validator all work on this session, so every insert below
                    // joins the transaction opened above.
                    OrdersCostsDAO clsDAO = new OrdersCostsDAO(clsSession);
                    ordersCostsRules clsRules = new ordersCostsRules(clsDAO);
                    OrdersCostsValidate clsValidate = new OrdersCostsValidate();
                    clsRules.SetValidate(clsValidate);

                    // Rows are inserted one at a time in list order. An empty list inserts
                    // nothing, commits and returns 0. A null list makes the foreach throw, which
                    // lands in the catch and is rolled back.
                    foreach (IHDOrderCost clsOrderCost in clsListOrderCost)
                    {
                        clsRules.InsertOrderCosts(clsOrderCost);
                    }

                    nResult = 0;
                    // Commit comes only after the whole loop, so an exception on any item undoes
                    // the items already inserted.
                    clsTransaction.Commit();
                    StopSW("IHDClinic.IHDWSOrderPrice.InsertOrderCostList");

                    return nResult;
                }
                catch (Exception ex)
                {
                    clsTransaction.Rollback();
                    AddErrorLog(ex);
                    // The new exception's message is the signature of the method where the
                    // original error was thrown, and the original is kept as the inner exception.
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    clsSession.Disconnect();
                }
            }
        }
        /// <summary>
        ///  批量删除医嘱病价关系
        /// </summary>
        /// <param name="clsListOrderCost">病人-医令-计价列表</param>
        public int DeleteOrderCostList(IHDOrderCostList clsListOrderCost)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    int nResult = 1;
                    StartSW();
                    OrdersCostsDAO clsDAO = new OrdersCostsDAO(clsSession);
                    ordersCostsRules clsRules = new ordersCostsRules(clsDAO);
                    OrdersCostsValidate clsValidate = new OrdersCostsValidate();
                    clsRules.SetValidate(clsValidate);

                    // Each item's four key fields are checked just before it is deleted. A missing
                    // key throws IHDWSException, and the catch rolls back deletes already issued
                    // for earlier items. For example, if the third item has no nOrderNo, the first
                    // two deletes are undone and nothing is removed.
                    foreach (IHDOrderCost clsOrderCost in clsListOrderCost)
                    {
                        //必输字段约束检验
                        if (clsOrderCost.strPatientID == null || clsOrderCost.strPatientID == string.Empty)
                        {
                            // Reached when the patient ID is null or the empty string; an ID made
                            // only of spaces passes this check.
                            throw new IHDWSException("clsOrderCost.strPatientID 不能为空");
                        }

                        // Visit, order and sub-order numbers are nullable, so only an absent value
                        // is rejected; zero or negative values pass.
                        if (!clsOrderCost.nVisitID.HasValue)
                        {
                            throw new IHDWSException("clsOrderCost.nVisitID 不能为空");
                        }

                        if (!clsOrderCost.nOrderNo.HasValue)
                        {
                            throw new IHDWSException("clsOrderCost.nOrderNo 不能为空");
                        }

                        if (!clsOrderCost.nOrderSubNo.HasValue)
                        {
                            throw new IHDWSException("clsOrderCost.nOrderSubNo 不能为空");
                        }

                        clsRules.DeleteOrderCost(clsOrderCost);
                    }

                    nResult = 0;
                    // As in the insert path, the commit is reached only when every item passed its
                    // checks and was deleted.
                    clsTransaction.Commit();
                    StopSW("IHDClinic.IHDWSOrderPrice.DeleteOrderCostList");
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
        /// 确认医令项目
        /// </summary>
        /// <param name="clsOrderCostQry">医生站医嘱计费关系查询条件</param>
        /// <param name="clsListOrderCost">医生站医嘱计费关系列表</param>
        public int SearchOrderCostList(IHDOrderCostQry clsOrderCostQry, ref IHDOrderCostList clsListOrderCost)
        {

            // This read opens no transaction; the session is still disconnected in finally.
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;
                OrdersCostsDAO clsDAO = new OrdersCostsDAO(clsSession);
                ordersCostsRules clsRules = new ordersCostsRules(clsDAO);
                OrdersCostsValidate clsValidate = new OrdersCostsValidate();
                clsRules.SetValidate(clsValidate);

                // The rules fill the ref list and return a count, which is mapped to the result
                // code: a count of 3 gives 0, and a count of 0 gives 1.
                int nCnt = clsRules.SearchOrderCostList(clsOrderCostQry, ref clsListOrderCost);
                if (nCnt > 0)
                {
                    nResult = 0;
                }
                StopSW("IHDClinic.IHDWSOrderPrice.SearchOrderCostList");
                return nResult;
            }
            catch (Exception ex)
            {
                // There is no rollback here because no transaction was started; errors are only
                // logged and rethrown wrapped.
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                clsSession.Disconnect();
            }
        }
        /// <summary>
        /// 获取药品医令项医嘱价格
        /// </summary>
        /// <param name="eClinicItemClass">医令项目类型枚举</param>
        /// <param name="strItemName">名称输入码</param>
        /// <param name="strStorage">库房</param>
        /// <param name="clsListMedicinerCost">医生站领药及附加费用关系列表</param>
        public int GetMedicineCostList(IHDEnumClinicItemClass eClinicItemClass, string strItemName, string strStorage, ref IHDMedicineCostList clsListMedicinerCost)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nResult = 1;
                // Unlike the other methods in this class, this lookup goes through the SearchList
                // DAO and rules rather than the order-cost ones.
                SearchListDAO clsDAO = new SearchListDAO(clsSession);
                SearchListRules clsRules = new SearchListRules(clsDAO);
                SearchListValidate clsValidate = new SearchListValidate();
                clsRules.SetValidate(clsValidate);

                // The item class, name input code and storage are passed through unchanged. The
                // returned count decides the code: 0 when at least one row came back, 1 otherwise.
                int nCnt = clsRules.GetMedicineCostList(eClinicItemClass, strItemName, strStorage, ref clsListMedicinerCost);
                if (nCnt > 0)
                {
                    nResult = 0;
                }
                StopSW("IHDClinic.IHDWSOrderPrice.GetMedicineCostList");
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
        /// 修改医生站医嘱计费关系
        /// </summary>
        /// <param name="clsOrderCostQry">医生站医嘱计费关系查询条件</param>
        /// <param name="clsListOrderCost">医生站医嘱计费关系列表</param>
        public int UpdateOrderCostList(IHDOrderCostQry clsOrderCostQry, IHDOrderCostList clsListOrderCost)
        {
            ISession clsSession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction clsTransaction = clsSession.BeginTransaction())
            {
                try
                {
                    // The required-field checks below run inside the try, so a failed check is
                    // still rolled back, logged and rethrown wrapped like any other failure.
                    StartSW();
                    //必输字段约束检验
                    if (clsOrderCostQry.strPatientID == null || clsOrderCostQry.strPatientID == string.Empty)
                    {
                        throw new IHDWSException("clsOrderCostQry.strPatientID 不能为空");
                    }

                    if (!clsOrderCostQry.nVisitID.HasValue)
                    {
                        throw new IHDWSException("clsOrderCostQry.nVisitID 不能为空");
                    }

                    if (clsListOrderCost == null)
                    {
                        throw new IHDWSException("clsListOrderCost 不能为空");
                    }


                    // Only the patient and visit IDs are required. The order, sub-order and item
                    // numbers are copied into the delete key as they are, null or not.
                    OrdersCostsDAO clsDAO = new OrdersCostsDAO(clsSession);
                    ordersCostsRules clsRules = new ordersCostsRules(clsDAO);
                    OrdersCostsValidate clsValidate = new OrdersCostsValidate();
                    clsRules.SetValidate(clsValidate);

                    //先删除医令记录对应的记录
                    IHDOrderCost clsOrderCost = new IHDOrderCost();
                    // An update is done as delete-then-insert. A key built from the query removes
                    // the existing cost links, then every item in the list is inserted. All of
                    // this runs in one transaction, so a failed insert also brings back the
                    // deleted rows.
                    clsOrderCost.nOrderSubNo = clsOrderCostQry.nOrderSubNo;

                    clsOrderCost.strPatientID = clsOrderCostQry.strPatientID;

                    clsOrderCost.nVisitID = clsOrderCostQry.nVisitID;

                    clsOrderCost.nOrderNo = clsOrderCostQry.nOrderNo;

                    clsOrderCost.nItemNo = clsOrderCostQry.nItemNo;

                    clsRules.DeleteOrderCost(clsOrderCost);

                    //插入修改的医嘱计费关系记录
                    foreach (IHDOrderCost clsOrderCost2 in clsListOrderCost)
                    {
                        clsRules.InsertOrderCosts(clsOrderCost2);
                    }


                    int nResult = 0;
                    clsTransaction.Commit();
                    StopSW("IHDClinic.IHDWSOrderPrice.UpdateOrderCostList");
                    return nResult;
                }
                catch (Exception ex)
                {
                    clsTransaction.Rollback();
                    AddErrorLog(ex);

                    // When the inner message carries Oracle's unique-constraint code ORA-00001, a
                    // detailed record goes to the event log. It holds the caller's client ID, the
                    // query and each list item numbered from 0; for example, two items appear as
                    // IHDOrderCost[0] and IHDOrderCost[1].
                    if (ex.InnerException != null && ex.InnerException.Message.Contains("ORA-00001"))
                    {
                        string strErrMsg = "调用ClientID" + this.strClientID + "\n";
                        strErrMsg = strErrMsg + "IHDOrderCostQry" + ShowStructToString(clsOrderCostQry) + "\n";
                        int nCnt = 0;
                        foreach (IHDOrderCost clsOrderCost in clsListOrderCost)
                        {
                            strErrMsg = strErrMsg + "IHDOrderCost[" + nCnt.ToString() + "]\n" + ShowStructToString(clsOrderCost) + "\n";
                            nCnt++;
                        }
                        IHDWSEventLog.WriteLog(strErrMsg);
                    }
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
