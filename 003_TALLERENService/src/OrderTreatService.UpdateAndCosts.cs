/*
 * Updates group orders, order lists, perform and print data, and works out which charge-center
 * prices an order is billed at. Each public method opens its own NHibernate session and wires DAO
 * objects into Rules objects, giving each a Validate instance before use. The session is
 * disconnected in finally, and errors are logged with AddErrorLog, then rethrown wrapped with the
 * original as inner exception. The two GetOrderCosts overloads choose a price list and set
 * nBillingAttr to 0, 1, 2 or 3, handing drug orders to SetUnitAndAmount1 or SetUnitAndAmount.
 * Those two convert the order dose into base units and pick the package spec and count that
 * overshoot the dose least.
 */
using System;
using System.ServiceModel;
using TALLEREN.DataModel;
using TALLEREN.IHDASAccess;
using DataDeal;
using IHDDoctorOrderPrice = DataDeal.IHDDoctorOrderPrice;
using IHDOrdersTreat = DataDeal.IHDOrdersTreat;
using IHDMateriaTreat = DataDeal.IHDMateriaTreat;
using IHDSystemPolicy = DataDeal.IHDSystemPolicy;
using IHDConfigAdmin = DataDeal.IHDConfigAdmin;
using TALLEREN.IService;
using ModelMapping;
using TALLEREN.ActCommon;

namespace TALLEREN.Service
{
    public partial class OrderTreatService : IHDWSBase, IOrderTreatService
    {
        #region 医嘱新增、修改和删除相关

      
        /// <summary>
        /// Replaces a group order's title and its whole item set in one transaction. The title is
        /// updated first, then every item under the group ID is deleted and the given items are
        /// saved anew, so the stored items end up matching the list passed in. Returns 1 on
        /// success; any failure rolls back both title and items and surfaces as an exception, never
        /// as a return code.
        /// </summary>
        public int UpdateGroupOrder(string strGroupOrderID, string strGroupOrderTitle, IHDGroupOrderItemList clsListGroupOrderItem)
        {
            // The session belongs to this call only and is disconnected in finally, whether the
            // call succeeds or throws.
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            NHibernate.ITransaction transaction = session.BeginTransaction();
            try
            {
                this.StartSW();
                int nRtn = 1;
                IHDOrdersTreat.GroupOrderItemsDAO crGroupOrderItemsDAO = new IHDOrdersTreat.GroupOrderItemsDAO(session);
                IHDOrdersTreat.GroupOrderItemsRules crGroupOrderItemsRules = new IHDOrdersTreat.GroupOrderItemsRules(crGroupOrderItemsDAO);
                // Each Rules object receives its validator before any call is made on it.
                crGroupOrderItemsRules.SetValidate(new IHDOrdersTreat.GroupOrderItemsValidate());

                IHDOrdersTreat.GroupOrderMasterDAO crGroupOrderMasterDAO = new IHDOrdersTreat.GroupOrderMasterDAO(session);
                IHDOrdersTreat.GroupOrderMasterRules crGroupOrderMasterRules = new IHDOrdersTreat.GroupOrderMasterRules(crGroupOrderMasterDAO);
                crGroupOrderMasterRules.SetValidate(new IHDOrdersTreat.GroupOrderMasterValidate());
                //先更新组头
                crGroupOrderMasterRules.UpdateGroupOrderTitle(strGroupOrderID, strGroupOrderTitle);
                // Deletes every existing item of the group, so an empty clsListGroupOrderItem
                // leaves the group with its title and no items.
                crGroupOrderItemsRules.DeleteGroupOrderItem(strGroupOrderID);
                // Flush sends the pending delete to the database before any Save, so the new items
                // are not written while the old rows still exist.
                session.Flush();
                foreach (IHDGroupOrderItem clsGroupOrderItem in clsListGroupOrderItem)
                {
                    // Items are saved one by one in list order; a failure on any item ends the
                    // loop and the rollback undoes the deletes and the title update as well.
                    crGroupOrderItemsRules.Save(clsGroupOrderItem);
                }
                this.StopSW("IHDClinic.IHDWSExam.DeleteOrderList");
                transaction.Commit();
                return nRtn;
            }
            catch (Exception ex)
            {
                this.AddErrorLog(ex);
                transaction.Rollback();
                // The new exception's message is the string form of the throwing method taken from
                // TargetSite; the original exception is kept as InnerException for callers that
                // need the details.
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// Does the same delete-then-save replacement of a group's items as UpdateGroupOrder, but
        /// leaves the title untouched.
        /// </summary>
        public int UpdateGroupOrderItem(string strGroupOrderID, IHDGroupOrderItemList clsListGroupOrderItem)
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            NHibernate.ITransaction transaction = session.BeginTransaction();
            try
            {
                this.StartSW();
                int nRtn = 1;
                IHDOrdersTreat.GroupOrderItemsDAO crGroupOrderItemsDAO = new IHDOrdersTreat.GroupOrderItemsDAO(session);
                IHDOrdersTreat.GroupOrderItemsRules crGroupOrderItemsRules = new IHDOrdersTreat.GroupOrderItemsRules(crGroupOrderItemsDAO);
                crGroupOrderItemsRules.SetValidate(new IHDOrdersTreat.GroupOrderItemsValidate());

                IHDOrdersTreat.GroupOrderMasterDAO crGroupOrderMasterDAO = new IHDOrdersTreat.GroupOrderMasterDAO(session);
                IHDOrdersTreat.GroupOrderMasterRules crGroupOrderMasterRules = new IHDOrdersTreat.GroupOrderMasterRules(crGroupOrderMasterDAO);
                crGroupOrderMasterRules.SetValidate(new IHDOrdersTreat.GroupOrderMasterValidate());
                // Delete and flush must come before the saves for the same reason as in
                // UpdateGroupOrder: the group's item set is rewritten entirely from the given
                // list.
                crGroupOrderItemsRules.DeleteGroupOrderItem(strGroupOrderID);
                session.Flush();
                foreach (IHDGroupOrderItem clsGroupOrderItem in clsListGroupOrderItem)
                {
                    crGroupOrderItemsRules.Save(clsGroupOrderItem);
                }
                this.StopSW("IHDClinic.IHDWSExam.DeleteOrderList");
                transaction.Commit();
                return nRtn;
            }
            catch (Exception ex)
            {
                this.AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }


        /// <summary>
        /// Changes only the title of the group identified by strGroupOrderID; its items are not
        /// touched.
        /// </summary>
        public int UpdateGroupOrderTitle(string strGroupOrderID, string strGroupOrderTitle)
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            NHibernate.ITransaction transaction = session.BeginTransaction();
            try
            {
                this.StartSW();
                int nRtn = 1;
                IHDOrdersTreat.GroupOrderMasterDAO crGroupOrderMasterDAO = new IHDOrdersTreat.GroupOrderMasterDAO(session);
                IHDOrdersTreat.GroupOrderMasterRules crGroupOrderMasterRules = new IHDOrdersTreat.GroupOrderMasterRules(crGroupOrderMasterDAO);
                crGroupOrderMasterRules.SetValidate(new IHDOrdersTreat.GroupOrderMasterValidate());
                crGroupOrderMasterRules.UpdateGroupOrderTitle(strGroupOrderID, strGroupOrderTitle);
                this.StopSW("IHDClinic.IHDWSExam.DeleteOrderList");
                return nRtn;
            }
            catch (Exception ex)
            {
                this.AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                transaction.Commit();
                session.Disconnect();
            }
        }


        /// <summary>
        /// Writes the given orders through UpdateOrderListRun on this call's session, then writes
        /// the act index entries from clsListActIndexTemp.
        /// </summary>
        public int UpdateOrderList(IHDOrderList clsListOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            NHibernate.ITransaction transaction = session.BeginTransaction();
            try
            {
                this.StartSW();
                int nRtn = 1;
                // UpdateOrderListRun works on the session and transaction opened above, so its
                // changes belong to this call's transaction.
                this.UpdateOrderListRun(session, clsListOrder);
                // Runs only after UpdateOrderListRun returned without throwing; an exception here
                // takes the same log-and-wrap path.
                ActIndex.ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                this.StopSW("IHDClinic.IHDWSExam.DeleteOrderList");
                return nRtn;
            }
            catch (Exception ex)
            {
                this.AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                transaction.Commit();
                session.Disconnect();
            }
        }

        /// <summary>
        /// Applies OrdersRules.UpdateOrderPerform to every order in the list inside one
        /// transaction. On an exception, the rollback undoes the orders already processed, so the
        /// list is applied whole or not at all.
        /// </summary>
        public int UpdateOrderPerform(IHDOrderList clsListOrder)
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            NHibernate.ITransaction transaction = session.BeginTransaction();
            try
            {
                this.StartSW();
                int nRtn = 1;
                IHDOrdersTreat.OrdersDAO crOrdersDAO = new IHDOrdersTreat.OrdersDAO(session);
                IHDOrdersTreat.OrdersRules crOrdersRules = new IHDOrdersTreat.OrdersRules(crOrdersDAO);
                crOrdersRules.SetValidate(new IHDOrdersTreat.OrdersValidate());
                foreach (IHDOrder clsOrder in clsListOrder)
                {
                    crOrdersRules.UpdateOrderPerform(clsOrder);
                }
                // Commit happens only after the loop has finished for every order.
                transaction.Commit();
                this.StopSW("IHDClinic.IHDWSExam.UpdateOrderPerform");
                return nRtn;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                this.AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// Passes each label entry to OrdersRules.UpdateOrderPrintFlag3 in list order and returns
        /// 1; an exception from any entry stops the loop and is logged and rethrown wrapped.
        /// </summary>
        public int UpdateOrderPrintFlag3(IHDOrderLabelInfoList clsListOrderLabelInfo)
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int nRtn = 1;
                IHDOrdersTreat.OrdersDAO crOrdersDAO = new IHDOrdersTreat.OrdersDAO(session);
                IHDOrdersTreat.OrdersRules crOrdersRules = new IHDOrdersTreat.OrdersRules(crOrdersDAO);
                crOrdersRules.SetValidate(new IHDOrdersTreat.OrdersValidate());
                foreach (IHDOrderLabelInfo clsOrderLabelInfo in clsListOrderLabelInfo)
                {
                    crOrdersRules.UpdateOrderPrintFlag3(clsOrderLabelInfo);
                }
                this.StopSW("IHDClinic.IHDWSExam.UpdateOrderPerform");
                return nRtn;
            }
            catch (Exception ex)
            {
                this.AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        #endregion

        
        //对于计价，需要知道的就是应该取收费编码中心的哪个项目的价格
        //1. 首先如果医嘱的药品编码、药品所在库房，有对照关系存在，则直接以这个为准，并且把药品所在库房下的剂量单位当做医嘱的剂量单位处理。
        private void GetOrderCosts(NHibernate.ISession session, IHDOrder clsOrder, string strStorageCode, ref IHDClinicItemPriceList clsListClinicItemPrice
            , ref int nBillingAttr, IHDDosageUnitList clsListDosageUnit)
        {
            // Resolves one order's billing items from scratch through the session. It reads the
            // exam or lab billing policy where relevant, looks up the mapped price list by class,
            // text and route, falls back to a name match, and for drugs computes units and
            // amounts. nBillingAttr ends as 3 when policy turns billing off, a name match exists,
            // a charge code is empty or the drug is self-brought, and as 2 when nothing maps or no
            // unit fits. eOrderClass must have a value.
            IHDEnumClinicItemClass enumClinicItemClass = (IHDEnumClinicItemClass)clsOrder.eOrderClass.Value;
            {
                // Defaults to 1, so the policy-off test below can fire only for check items, the
                // only class for which this policy is read.
                int nExamBilling = 1;
                //根据策略获得检查计费
                if (enumClinicItemClass == IHDEnumClinicItemClass.SQCheckItems)
                {
                    IHDSystemPolicy.SystemPolicyRule crSystemPolicyRule = new IHDSystemPolicy.SystemPolicyRule(new IHDSystemPolicy.SystemPolicyDAO(session));
                    crSystemPolicyRule.SetValidate(new IHDSystemPolicy.SystemPolicyValidater());
                    crSystemPolicyRule.GetExamBilling(ref nExamBilling);
                }

                // Same default for lab items; GetLabTestBilling may lower it to 0.
                int nLabTestBilling = 1;
                //根据策略获得检验计费
                if (enumClinicItemClass == IHDEnumClinicItemClass.SQLabItems)
                {
                    IHDSystemPolicy.SystemPolicyRule crSystemPolicyRule = new IHDSystemPolicy.SystemPolicyRule(new IHDSystemPolicy.SystemPolicyDAO(session));
                    crSystemPolicyRule.SetValidate(new IHDSystemPolicy.SystemPolicyValidater());
                    crSystemPolicyRule.GetLabTestBilling(ref nLabTestBilling);
                }

                // Billing is turned off by policy: nBillingAttr becomes 3 and a fresh empty list
                // is assigned through ref, so the caller's variable no longer points at the list
                // it passed in.
                if ((enumClinicItemClass == IHDEnumClinicItemClass.SQCheckItems && nExamBilling == 0)
                    || (enumClinicItemClass == IHDEnumClinicItemClass.SQLabItems && nLabTestBilling == 0))
                {
                    nBillingAttr = 3;
                    clsListClinicItemPrice = new IHDClinicItemPriceList();
                }
                else
                {
                    //1. 先进行对代码，获取到计费的列表
                    string strOrderText;
                    // For a self-brought drug (nDrugBillingAttr 1), the mapping lookup is keyed on
                    // a fixed marker text instead of the order text, so such drugs resolve through
                    // whatever mapping exists for that marker.
                    if (clsOrder.nDrugBillingAttr.HasValue
                        && clsOrder.nDrugBillingAttr.Value == 1
                        && enumClinicItemClass == IHDEnumClinicItemClass.SQDrugItems)
                    {
                        strOrderText = "*自带药不计价*";
                    }
                    else
                    {
                        strOrderText = clsOrder.strOrderText;
                    }
                    string strAdministration;
                    // Only sub-number 1 contributes its real route. An empty route and every other
                    // sub-number use fixed marker texts, so route-based charges are tied to
                    // sub-number 1 alone.
                    if (clsOrder.nOrderSubNo.HasValue
                        && clsOrder.nOrderSubNo.Value == 1)
                    {
                        if (string.IsNullOrEmpty(clsOrder.strAdministration))
                        {
                            strAdministration = "*途径为空*";
                        }
                        else
                        {
                            strAdministration = clsOrder.strAdministration;
                        }
                    }
                    else
                    {
                        strAdministration = "*子医嘱途径不计价*";
                    }
                    IHDDoctorOrderPrice.SearchListDAO objSearchListDAO = new IHDDoctorOrderPrice.SearchListDAO(session);
                    IHDDoctorOrderPrice.SearchListRules objSearchListRules = new IHDDoctorOrderPrice.SearchListRules(objSearchListDAO);
                    objSearchListRules.SetValidate(new IHDDoctorOrderPrice.SearchListValidate());
                    // Fills clsListClinicItemPrice through ref with the mapped charge items for
                    // this class, text and route.
                    objSearchListRules.GetClinicItemPriceList(enumClinicItemClass, strOrderText, strAdministration
                        , ref clsListClinicItemPrice);
                    //没有对照的，通过名称匹配
                    if (clsListClinicItemPrice.Count <= 0)
                    {
                        //自带药的时候不再计费
                        if (clsOrder.nDrugBillingAttr.HasValue
                            && clsOrder.nDrugBillingAttr.Value == 1
                            && enumClinicItemClass == IHDEnumClinicItemClass.SQDrugItems)
                        {
                            nBillingAttr = 1;
                        }
                        else
                        {
                            // The name fallback searches the clinic item name dictionary with the
                            // original order text, not the marker text.
                            IHDClinicItemQry qryClinicItem = new IHDClinicItemQry();
                            qryClinicItem.strItemName = clsOrder.strOrderText;
                            IHDClinicItemList clsListClinicItem = new IHDClinicItemList();
                            IHDConfigAdmin.ClinicItemNameDictDAO objClinicItemNameDictDAO = new IHDConfigAdmin.ClinicItemNameDictDAO(session);
                            IHDConfigAdmin.ClinicItemNameDictRules objClinicItemNameDictRules = new IHDConfigAdmin.ClinicItemNameDictRules(objClinicItemNameDictDAO);
                            objClinicItemNameDictRules.SetValidate(new IHDConfigAdmin.ClinicItemNameDictValidate());
                            objClinicItemNameDictRules.GetClinicItemList(qryClinicItem, ref clsListClinicItem);
                            //如果名称匹配到项目，则跳过计价；
                            if (clsListClinicItem.Count > 0)
                            {
                                nBillingAttr = 3;
                            }
                            else
                            {
                                // No mapping and no name match gives 2; the list is emptied again
                                // further down.
                                nBillingAttr = 2;
                            }
                        }
                    }
                    else
                    {
                        //药品的时候进行剂量单位的特殊处理
                        if (enumClinicItemClass == IHDEnumClinicItemClass.SQDrugItems)
                        {
                            // For a mapped drug, SetUnitAndAmount1 fills spec, units and amount on
                            // each drug charge. It instead empties the list and sets 2 when the
                            // order's dosage unit cannot be matched.
                            this.SetUnitAndAmount1(session, clsOrder, strStorageCode, ref clsListClinicItemPrice,
                                                  ref nBillingAttr, clsListDosageUnit);
                        }
                        else
                        {
                            nBillingAttr = 0;
                        }
                    }
                    // The code is recomputed from the list itself: a non-empty list not marked 2
                    // becomes 0, then one item with an empty charge code turns it into 3. Example:
                    // two items with codes gives 0; if the second code is empty, the result is 3
                    // and the list is cleared next.
                    if (clsListClinicItemPrice.Count > 0 && nBillingAttr != 2)
                    {
                        nBillingAttr = 0;
                        //收费项目编码一定不能为空
                        foreach (IHDClinicItemPrice clsClinicItemPrice in clsListClinicItemPrice)
                        {
                            if (string.IsNullOrEmpty(clsClinicItemPrice.strChargeItemCode))
                            {
                                nBillingAttr = 3;
                                break;
                            }
                        }
                    }
                    // Callers receive an empty list for both 2 and 3, so no items from a rejected
                    // resolution are billed.
                    if (nBillingAttr==3 || nBillingAttr == 2) clsListClinicItemPrice.Clear();

                    //自带药的时候不再计费
                    if (clsOrder.nDrugBillingAttr.HasValue
                        && clsOrder.nDrugBillingAttr.Value == 1
                        && enumClinicItemClass == IHDEnumClinicItemClass.SQDrugItems)
                    {
                        nBillingAttr = 3;
                    }
                }
            }
        }

        //对于计价，需要知道的就是应该取收费编码中心的哪个项目的价格
        //1. 首先如果医嘱的药品编码、药品所在库房，有对照关系存在，则直接以这个为准，并且把药品所在库房下的剂量单位当做医嘱的剂量单位处理。
        private void GetOrderCosts(NHibernate.ISession session, IHDOrder clsOrder, string strStorageCode,
            IHDClinicItemList clsListClinicItem, int nExamBilling, int nLabTestBilling, IHDClinicItemPriceList clsListDrugItemPrice, ref IHDClinicItemPriceList clsListClinicItemPrice
            , ref int nBillingAttr, IHDDosageUnitList clsListDosageUnit)
        {
            // Makes the same decision as the other overload, but every lookup is done by the
            // caller. Name matches come in clsListClinicItem, policy flags in nExamBilling and
            // nLabTestBilling, drug candidates in clsListDrugItemPrice, and mapped prices already
            // sit in clsListClinicItemPrice. Outcomes differ: policy-off gives 2, and a
            // self-brought drug ends with 0.
            IHDEnumClinicItemClass enumClinicItemClass = (IHDEnumClinicItemClass)clsOrder.eOrderClass.Value;
            if ((enumClinicItemClass == IHDEnumClinicItemClass.SQCheckItems && nExamBilling == 0)
                || (enumClinicItemClass == IHDEnumClinicItemClass.SQLabItems && nLabTestBilling == 0))
            {
                nBillingAttr = 2;
                // Cleared in place, so the caller's own list object ends up empty.
                clsListClinicItemPrice.Clear();
            }
            else
            {
                //1. 先检查是否为空
                if (clsListClinicItemPrice.Count <= 0)
                {
                    //如果为空，需要判断是否为自带药的情况，自带药的情况下不计费
                    if (clsOrder.nDrugBillingAttr.HasValue
                        && clsOrder.nDrugBillingAttr.Value == 1
                        && enumClinicItemClass == IHDEnumClinicItemClass.SQDrugItems)
                    {
                        // An empty list for a self-brought drug gives 1 here; the final check
                        // below then resets it to 0.
                        nBillingAttr = 1;
                    }
                    else
                    {
                        // Any prefetched name match gives 3, and none gives 2.
                        if (clsListClinicItem.Count > 0)
                        {
                            nBillingAttr = 3;
                        }
                        else
                        {
                            nBillingAttr = 2;
                        }
                    }
                }
                else
                {
                    if (enumClinicItemClass == IHDEnumClinicItemClass.SQDrugItems)
                    {
                        // Package spec candidates come from clsListDrugItemPrice instead of stock
                        // and dictionary queries.
                        this.SetUnitAndAmount(session, clsOrder, strStorageCode, clsListDrugItemPrice, ref clsListClinicItemPrice,
                                              ref nBillingAttr, clsListDosageUnit);
                    }
                    else
                    {
                        //跳过
                        nBillingAttr = 0;
                    }
                }
                // Same normalisation as the other overload: non-empty and not 2 becomes 0, and any
                // empty charge code makes it 3.
                if (clsListClinicItemPrice.Count > 0 && nBillingAttr != 2)
                {
                    nBillingAttr = 0;
                    //收费项目编码一定不能为空
                    foreach (IHDClinicItemPrice clsClinicItemPrice in clsListClinicItemPrice)
                    {
                        if (string.IsNullOrEmpty(clsClinicItemPrice.strChargeItemCode))
                        {
                            nBillingAttr = 3;
                            break;
                        }
                    }
                }
                // Cleared in place for both 2 and 3.
                if (nBillingAttr == 3 || nBillingAttr == 2) clsListClinicItemPrice.Clear();

                //自带药的时候不再计费
                if (clsOrder.nDrugBillingAttr.HasValue
                    && clsOrder.nDrugBillingAttr.Value == 1
                    && enumClinicItemClass == IHDEnumClinicItemClass.SQDrugItems)
                {
                    // Runs after clearing, so a self-brought drug whose items survived is returned
                    // with those items and 0.
                    nBillingAttr = 0;
                }
            }
        }

        /// <summary>
        /// For a mapped drug order, converts the ordered dose into base units and builds candidate
        /// packages for every charge item of class "A". Candidates come from stock rows at
        /// strStorageCode, or from the drug dictionary when no rows are found. The candidate whose
        /// rounded-up count overshoots the dose least is written into the item. An unknown order
        /// unit, or any drug item with no candidate, clears the whole list and sets 2.
        /// </summary>
        private void SetUnitAndAmount1(NHibernate.ISession session, IHDOrder clsOrder, string strStorageCode,
            ref IHDClinicItemPriceList clsListClinicItemPrice, ref int nBillingAttr, IHDDosageUnitList clsListDosageUnit)
        {
            IHDDrugStockQry qryDrugStock;
            IHDDrugStockInfoList clsListDrugStock = new IHDDrugStockInfoList();
            IHDMateriaTreat.DrugStockRules crDrugStockRules = new IHDMateriaTreat.DrugStockRules(session);
            IHDMateriaTreat.DrugDictRules crDrugDictRules = new IHDMateriaTreat.DrugDictRules(session);
            IHDMateriaTreat.IHDDosageInfoListRules crdosageRules = new IHDMateriaTreat.IHDDosageInfoListRules(session);
            // -1 marks a value not yet computed; it is used only after the unit match below has
            // set it.
            double dDoseQuantityTemp = -1;
            int nDrugStockTemp = -1;
            IHDDosageUnit clsDosageUnitTemp = new IHDDosageUnit();
            bool bIsSpecifiedDosage = false;
            if (string.IsNullOrEmpty(clsOrder.strDosageUnits))
            {
                clsListClinicItemPrice.Clear();
                nBillingAttr = 2;
            }
            else
            {
                foreach (IHDDosageUnit clsDosageUnit in clsListDosageUnit)
                {
                    if (clsDosageUnit.strDosageUnits.Equals(clsOrder.strDosageUnits))
                    {
                        // Dose in base units; for example, a dose of 0.5 with conversion ratio
                        // 1000 gives 500. dDosage and decConversionRatio must both have values.
                        dDoseQuantityTemp = clsOrder.dDosage.Value * (double)clsDosageUnit.decConversionRatio.Value;
                        // Kept so that each candidate's base unit can be checked against the order
                        // unit's base unit.
                        clsDosageUnitTemp = clsDosageUnit;
                        bIsSpecifiedDosage = true;
                        break;
                    }
                }
                // Unknown order unit: nothing can be converted, so the list is emptied and the
                // loop below has no items to visit.
                if (bIsSpecifiedDosage==false)
                {
                    clsListClinicItemPrice.Clear();
                    nBillingAttr = 2;
                }
            }
            foreach (IHDClinicItemPrice clsClinicItemPrice in clsListClinicItemPrice)
            {
                //只有药品，才需要知道剂量数
                if (clsClinicItemPrice.strChargeItemClass.Equals("A"))
                {
                    if (!string.IsNullOrEmpty(clsClinicItemPrice.strChargeItemCode)
                        && !string.IsNullOrEmpty(strStorageCode))
                    {
                        qryDrugStock = new IHDDrugStockQry();
                        qryDrugStock.strDrugCode = clsClinicItemPrice.strChargeItemCode;
                        qryDrugStock.strStorage = strStorageCode;
                        // The stock query is limited to the given storage and to supply indicator
                        // 1.
                        qryDrugStock.nSupplyIndicator = 1;
                        nDrugStockTemp = crDrugStockRules.SearchDrugStock(qryDrugStock, ref clsListDrugStock);
                    }
                    IHDDosageInfoList clsDosageInfoList = new IHDDosageInfoList();
                    if (clsListDrugStock.Count > 0)
                    {
                        foreach (IHDDrugStockInfo clsDrugMaster in clsListDrugStock)
                        {
                            string strDosageUnitsTemp = "";
                            string strUnitsTemp = "";
                            double? dDosePerUnitTemp = null;
                            // The spec used for the lookup, and later stored on the charge item,
                            // is the drug spec followed by the firm ID.
                            string strSpec = clsDrugMaster.strDrugSpec + clsDrugMaster.strFirmID;
                            if (string.IsNullOrEmpty(clsClinicItemPrice.strChargeItemCode)) continue;
                            if (string.IsNullOrEmpty(strSpec)) continue;
                            // A stock row becomes a candidate only if the lookup by code and spec
                            // returns a positive count and a non-empty dosage unit.
                            nDrugStockTemp = crdosageRules.GetDrugDictByDrugCodeAndFirmID(clsClinicItemPrice.strChargeItemCode, strSpec,
                                ref strUnitsTemp, ref strDosageUnitsTemp, ref dDosePerUnitTemp);
                            if (nDrugStockTemp <= 0) continue;
                            if (string.IsNullOrEmpty(strDosageUnitsTemp)) continue;
                            IHDDosageInfo objDosage = new IHDDosageInfo();
                            objDosage.strUnits = strUnitsTemp;
                            objDosage.strDosageUnits = strDosageUnitsTemp;
                            objDosage.dDosePerUnits = dDosePerUnitTemp;
                            objDosage.strChargeItemSpec = strSpec;
                            clsDosageInfoList.Add(objDosage);
                        }
                    }
                    else
                    {
                        //这个时候以药品为准
                        if (!string.IsNullOrEmpty(clsClinicItemPrice.strChargeItemCode))
                        {
                            // With no stock rows, every dictionary entry for the code becomes a
                            // candidate, each with a null spec.
                            IHDDrugDictQry qryDrugDict = new IHDDrugDictQry();
                            IHDDrugDictList clsListDrugDict = new IHDDrugDictList();
                            qryDrugDict.strDrugCode = clsClinicItemPrice.strChargeItemCode;
                            crDrugDictRules.GetDrugDict(qryDrugDict, ref clsListDrugDict);

                            //药品规格为空；
                            foreach (IHDDrugDict clsDrugDict in clsListDrugDict)
                            {
                                IHDDosageInfo objDosage = new IHDDosageInfo();
                                objDosage.strUnits = clsDrugDict.strUnits;
                                objDosage.strDosageUnits = clsDrugDict.strDoseUnits;
                                objDosage.dDosePerUnits = clsDrugDict.dDosePerUnit;
                                objDosage.strChargeItemSpec=null;
                                clsDosageInfoList.Add(objDosage);
                            }
                        }
                    }
                    bool bIsNoMatch = true;
                    // Starts at MaxValue so the first usable candidate always wins. A later one
                    // replaces it only with a smaller overshoot, or with an equal overshoot and a
                    // larger dose per package.
                    double dQuantityTemp = double.MaxValue;
                    double dDosePerUnitTemp2 = -1;
                    foreach (IHDDosageInfo clsDosageInfo in clsDosageInfoList)
                    {
                        IHDDosageUnit clsDosageUnit = new IHDDosageUnit();
                        // Finds the candidate's dosage unit in the table; when it is absent, the
                        // empty placeholder unit is compared instead.
                        foreach (IHDDosageUnit objDosageUnit in clsListDosageUnit)
                        {
                            if (objDosageUnit.strDosageUnits.Equals(clsDosageInfo.strDosageUnits))
                            {
                                clsDosageUnit = objDosageUnit;
                                break;
                            }
                        }
                        //基本单位必须一致
                        if (!clsDosageUnitTemp.strbaseUnit.Equals(clsDosageUnit.strbaseUnit)) continue;
                        // Dose per package in base units; a zero result is skipped so that it is
                        // never divided by.
                        double dDosePerQuantity = clsDosageInfo.dDosePerUnits.Value * (double)clsDosageUnit.decConversionRatio.Value;
                        if (dDosePerQuantity == 0) continue;
                        double dQuantity = dDoseQuantityTemp / dDosePerQuantity;
                        // The count comes from CeilWithEps with tolerance 1e-06, and the overshoot
                        // is count times package dose minus the needed dose. Example: need 500
                        // with packages of 200 and 250. If CeilWithEps gives 3 for 2.5, the first
                        // overshoots by 100, while the second needs 2 with overshoot 0 and is
                        // chosen.
                        int nRetAmount=CeilWithEps(dQuantity,1e-06);
                        double dRemainQuantity = nRetAmount * dDosePerQuantity - dDoseQuantityTemp;
                        if ((dRemainQuantity < dQuantityTemp)
                            || (dQuantityTemp == dRemainQuantity && dDosePerQuantity > dDosePerUnitTemp2))
                        {
                            dQuantityTemp = dRemainQuantity;
                            dDosePerUnitTemp2 = dDosePerQuantity;
                            clsClinicItemPrice.strChargeItemSpec = clsDosageInfo.strChargeItemSpec;
                            clsClinicItemPrice.strUnits = clsDosageInfo.strUnits;
                            clsClinicItemPrice.nAmounts = nRetAmount;
                            bIsNoMatch = false;
                        }
                    }
                    //如果没有匹配，则不计价
                    if (bIsNoMatch == true)
                    {
                        // One drug item without any candidate rejects pricing for the whole order;
                        // the loop stops right away because its list was just emptied.
                        clsListClinicItemPrice.Clear();
                        nBillingAttr = 2;
                        break;
                    }
                }
                else
                {
                    // Non-drug charge item: its count and spec are left as they are and
                    // nBillingAttr is 0.
                    nBillingAttr = 0;
                }
            }
        }
        /// <summary>
        /// Uses the same dose conversion and least-overshoot choice as SetUnitAndAmount1, but takes
        /// candidates only from clsListDrugItemPrice, with no database queries. Every entry there
        /// with spec, drug units, dosage units and dose per unit is a candidate for each class "A"
        /// item. Entries are not matched to the item's charge code here, so the caller's list
        /// defines the candidate set.
        /// </summary>
        private void SetUnitAndAmount(NHibernate.ISession session, IHDOrder clsOrder, string strStorageCode, IHDClinicItemPriceList clsListDrugItemPrice,
                                      ref IHDClinicItemPriceList clsListClinicItemPrice, ref int nBillingAttr, IHDDosageUnitList clsListDosageUnit)
        {
            IHDDrugStockQry qryDrugStock;
            IHDDrugStockInfoList clsListDrugStock = new IHDDrugStockInfoList();
            IHDMateriaTreat.DrugStockRules crDrugStockRules = new IHDMateriaTreat.DrugStockRules(session);
            IHDMateriaTreat.DrugDictRules crDrugDictRules = new IHDMateriaTreat.DrugDictRules(session);
            double dDoseQuantityTemp = -1;
            int nDrugStockTemp = -1;
            IHDDosageUnit clsDosageUnitTemp = new IHDDosageUnit();
            bool bIsSpecifiedDosage = false;
            // Empty order unit: the list is cleared and nBillingAttr set to 2, as in
            // SetUnitAndAmount1.
            if (string.IsNullOrEmpty(clsOrder.strDosageUnits))
            {
                clsListClinicItemPrice.Clear();
                nBillingAttr = 2;
            }
            else
            {
                foreach (IHDDosageUnit clsDosageUnit in clsListDosageUnit)
                {
                    if (clsDosageUnit.strDosageUnits.Equals(clsOrder.strDosageUnits))
                    {
                        dDoseQuantityTemp = clsOrder.dDosage.Value * (double)clsDosageUnit.decConversionRatio.Value;
                        clsDosageUnitTemp = clsDosageUnit;
                        bIsSpecifiedDosage = true;
                        break;
                    }
                }
                if (bIsSpecifiedDosage == false)
                {
                    clsListClinicItemPrice.Clear();
                    nBillingAttr = 2;
                }
            }
            foreach (IHDClinicItemPrice clsClinicItemPrice in clsListClinicItemPrice)
            {
                //只有药品，才需要知道剂量数
                if (clsClinicItemPrice.strChargeItemClass.Equals("A"))
                {
                    IHDDosageInfoList clsDosageInfoList = new IHDDosageInfoList();
                    //剂量数从药品的最小剂量单位换算过来
                    if (string.IsNullOrEmpty(clsClinicItemPrice.strChargeItemCode)) continue;
                    foreach (IHDClinicItemPrice clsDrugClinicItemPrice in clsListDrugItemPrice)
                    {
                        // Entries missing any of the four values cannot yield a package size, so
                        // they are left out.
                        if (string.IsNullOrEmpty(clsDrugClinicItemPrice.strItemSpec)) continue;
                        if (string.IsNullOrEmpty(clsDrugClinicItemPrice.strDrugUnits)) continue;
                        if (string.IsNullOrEmpty(clsDrugClinicItemPrice.strDosageUnits)) continue;
                        if (clsDrugClinicItemPrice.dDosePerUnits.HasValue == false) continue;
                        IHDDosageInfo objDosage = new IHDDosageInfo();
                        objDosage.strChargeItemSpec = clsDrugClinicItemPrice.strItemSpec;
                        objDosage.strDosageUnits = clsDrugClinicItemPrice.strDosageUnits;
                        objDosage.strUnits = clsDrugClinicItemPrice.strDrugUnits;
                        objDosage.dDosePerUnits = clsDrugClinicItemPrice.dDosePerUnits;
                        clsDosageInfoList.Add(objDosage);
                    }
                    bool bIsNoMatch = true;
                    // Same tie-break as SetUnitAndAmount1: least overshoot first, then the larger
                    // package dose.
                    double dQuantityTemp = double.MaxValue;
                    double dDosePerUnitTemp = -1;
                    foreach (IHDDosageInfo clsDosageInfo in clsDosageInfoList)
                    {
                        IHDDosageUnit clsDosageUnit = new IHDDosageUnit();
                        foreach (IHDDosageUnit objDosageUnit in clsListDosageUnit)
                        {
                            if (objDosageUnit.strDosageUnits.Equals(clsDosageInfo.strDosageUnits))
                            {
                                clsDosageUnit = objDosageUnit;
                                break;
                            }
                        }
                        //基本单位必须一致
                        if (!clsDosageUnitTemp.strbaseUnit.Equals(clsDosageUnit.strbaseUnit)) continue;
                        double dDosePerQuantity = clsDosageInfo.dDosePerUnits.Value * (double)clsDosageUnit.decConversionRatio.Value;
                        if (dDosePerQuantity == 0) continue;
                        double dQuantity = dDoseQuantityTemp / dDosePerQuantity;
                        //以浮点数进行细微数值比较的时候要注意这里的有些规则需要进行特殊处理，例如：2.999999和3，两者相差1*10-6，在数学上是方程的。
                        //所以这里代码需要考虑这个。
                        int nRetAmount = CeilWithEps(dQuantity, 1e-06);
                        // Overshoot in base units; for example, a need of 300 with packages of 100
                        // and a count of 3 gives 0, the smallest possible value.
                        double dRemainQuantity = nRetAmount * dDosePerQuantity - dDoseQuantityTemp;
                        if ((dRemainQuantity < dQuantityTemp)
                            || (dQuantityTemp == dRemainQuantity && dDosePerQuantity > dDosePerUnitTemp))
                        {
                            dQuantityTemp = dRemainQuantity;
                            dDosePerUnitTemp = dDosePerQuantity;
                            clsClinicItemPrice.strChargeItemSpec = clsDosageInfo.strChargeItemSpec;
                            clsClinicItemPrice.strUnits = clsDosageInfo.strUnits;
                            clsClinicItemPrice.nAmounts = nRetAmount;
                            bIsNoMatch = false;
                        }
                    }
                    //如果没有匹配，则不计价
                    if (bIsNoMatch == true)
                    {
                        // Any drug item with no usable candidate clears the whole list, sets 2 and
                        // ends the loop.
                        clsListClinicItemPrice.Clear();
                        nBillingAttr = 2;
                        break;
                    }
                }
                else
                {
                    // Non-drug items set the result to 0, and it stays 0 unless a later drug item
                    // fails.
                    nBillingAttr = 0;
                }
            }
        }
    }
}
