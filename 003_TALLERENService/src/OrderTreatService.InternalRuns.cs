/*
 * Turns incoming doctor orders into stored order rows and their cost rows, and updates existing
 * orders. InsertOrderAndCostListRun goes through the input in order and renumbers each doctor
 * order within its patient and visit, starting from the stored maximum. It fills in the order
 * fields, picks out of the three pre-priced lists the entries for that doctor order, and passes
 * them to GetOrderCosts for pricing and a billing attribute. Each resulting price entry becomes a
 * cost row, and everything is written in two batch inserts at the end. UpdateOrderListRun writes
 * each given order back one at a time, and both methods work on the caller's NHibernate session.
 */
using System;
using TALLEREN.IService;
using TALLEREN.DataModel;
using NHibernate;
using TALLEREN.ActCommon;
using DataDeal.CIHDDictAdmin;
using DataDeal.IHDDoctorOrderPrice;
using DataDeal.IHDOrdersTreat;
using DataDeal.IHDConfigAdmin;
using TALLEREN.IHDASAccess;
using TALLEREN.HDWSExExtend;
using DataDeal.IHDSystemPolicy;
using ModelMapping;
namespace TALLEREN.Service
{
    public partial class OrderTreatService : IHDWSBase, IOrderTreatService
    {
        #region --内部函数

        #region 医嘱保存------------------------------------------------
        /// <summary>
        /// 医嘱保存内部实现
        /// </summary>
        /// <param name="session"></param>
        /// <param name="clsListDocOrderPatInfo"></param>
        /// <param name="strStorageCode"></param>
        /// <param name="clsAllClinicItemPrice"></param>
        /// <param name="clsAllClinicItem"></param>
        /// <param name="clsAllDrugItemPrice"></param>
        /// <param name="clsListOrderAndCost"></param>
        /// <returns></returns>
        private void InsertOrderAndCostListRun(ISession session, IHDDocOrderPatInfoList clsListDocOrderPatInfo, string strStorageCode
            , IHDClinicItemPriceList clsAllClinicItemPrice, IHDClinicItemList clsAllClinicItem,IHDClinicItemPriceList clsAllDrugItemPrice,ref IHDOrderAndCostList clsListOrderAndCost)
        {
            // Every rules object wraps a DAO built on the same session and gets its validator
            // before any call is made through it.
            ordersCostsRules ordersCostsRules = new ordersCostsRules(new OrdersCostsDAO(session));
            ordersCostsRules.SetValidate(new OrdersCostsValidate());

            DosageUnitsDictRules dosageUnitsDictRules = new DosageUnitsDictRules(new DosageUnitsDictDAO(session));
            dosageUnitsDictRules.SetValidate(new DosageUnitsDictValidate());

            OrdersRules ordersRules = new OrdersRules(new OrdersDAO(session));
            ordersRules.SetValidate(new OrdersValidate());

            SystemPolicyRule systemPolicyRule = new SystemPolicyRule(new SystemPolicyDAO(session));
            systemPolicyRule.SetValidate(new SystemPolicyValidater());

            if (clsListDocOrderPatInfo == null)
            {
                throw new IHDWSException("clsListDocOrderPatInfo不能为空");
            }
            // State carried from one row to the next. Grouping is found only by comparing each row
            // with the row just before it, so the numbering depends on rows of one patient, visit
            // and doctor order being next to each other in the input. nOrderNo is the order number
            // given to the current doctor order, and nItemNo numbers its cost rows.
            string sPreviousPatId = string.Empty;
            int nPreviousVisitId = -1;
            int nPreviousDocOrderNo = -1;
            int nOrderNo = 0;
            int nItemNo = 1;

            IHDDosageUnitList clsAllDosageUnits = new IHDDosageUnitList();
            // The dosage units are loaded once here and passed to GetOrderCosts for every order.
            dosageUnitsDictRules.GetDosageUnit(ref clsAllDosageUnits);

            // 用药频率对应执行时机
            IHDPerfromDefautScheduleList clsAllPerformSchedule = new IHDPerfromDefautScheduleList();
            // The frequency and administration schedule table is loaded once and searched for each
            // order below.
            ordersRules.GetDefautSchedule(ref clsAllPerformSchedule);

            #region 检查/化验 诊疗归集
            // Both values start at 1 and are passed by ref to the policy lookups. They are then
            // handed unchanged to GetOrderCosts for every order.
            int nExamBilling = 1;
            int nLabTestBilling = 1;
            systemPolicyRule.GetExamBilling(ref nExamBilling);
            systemPolicyRule.GetLabTestBilling(ref nLabTestBilling);
            #endregion

            // 医嘱列表
            IHDOrderList clsAllOrderList = new IHDOrderList();
            // 费用列表
            IHDOrderCostList clsAllOrderCostList = new IHDOrderCostList();

            foreach (IHDDocOrderPatInfo info in clsListDocOrderPatInfo)
            {
                // A missing key throws IHDWSException. Because the inserts only happen after the
                // loop, a throw on any row means this method inserts nothing.
                if (info.clsPatBasicInfo.strPatientID == null || info.clsPatBasicInfo.strPatientID == string.Empty)
                {
                    throw new IHDWSException("info.clsPatBasicInfo.strPatientID 不能为空");
                }
                if (info.clsDocOrder.nVisitID == null)
                {
                    throw new IHDWSException("info.clsDocOrder.nVisitID不能为空");
                }
                if (info.clsDocOrder.nOrderNo == null)
                {
                    throw new IHDWSException("info.clsDocOrder.nOrderNo不能为空");
                }
                if (info.clsDocOrder.nOrderSubNo == null)
                {
                    throw new IHDWSException("info.clsDocOrder.nOrderSubNo不能为空");
                }

                IHDOrderAndCost clsOrderAndCost = new IHDOrderAndCost();
                // nItemNo goes back to 1 only when the patient, visit or doctor order number
                // changes, so cost item numbers run on across the sub-orders of one doctor order.
                // For example, doctor order 5 with sub-orders 1 and 2, each having two prices,
                // gets items 1, 2, 3 and 4.
                if (sPreviousPatId == info.clsPatBasicInfo.strPatientID
                    && nPreviousVisitId == info.clsDocOrder.nVisitID
                    && nPreviousDocOrderNo == info.clsDocOrder.nOrderNo)
                {

                }
                else
                {
                    nItemNo = 1;
                }
                // 检查该记录是不是以前的 ， 如果是同一个医嘱内容的数据 就不增加医嘱号
                if (sPreviousPatId == info.clsPatBasicInfo.strPatientID
                    && nPreviousVisitId == info.clsDocOrder.nVisitID)
                {
                    if (nPreviousDocOrderNo == info.clsDocOrder.nOrderNo)
                    {
                        clsOrderAndCost.clsOrder.nOrderNo = nOrderNo;
                        clsOrderAndCost.clsOrder.nOrderSubNo = info.clsDocOrder.nOrderSubNo;
                    }
                    else
                    {
                        nPreviousDocOrderNo = (int)info.clsDocOrder.nOrderNo;
                        nOrderNo++;

                        clsOrderAndCost.clsOrder.nOrderNo = nOrderNo;
                        clsOrderAndCost.clsOrder.nOrderSubNo = info.clsDocOrder.nOrderSubNo;
                    }
                }
                else
                {
                    // chgNo starts at 0, so if the lookup leaves it unchanged the numbering for
                    // this patient and visit starts at 1.
                    int chgNo = 0;
                    ordersRules.GetPatMaxOrderNo(info.clsPatBasicInfo.strPatientID, (int)info.clsDocOrder.nVisitID, ref chgNo);
                    nOrderNo = chgNo + 1;
                    sPreviousPatId = info.clsPatBasicInfo.strPatientID;
                    nPreviousVisitId = (int)info.clsDocOrder.nVisitID;
                    nPreviousDocOrderNo = (int)info.clsDocOrder.nOrderNo;
                    clsOrderAndCost.clsOrder.nOrderNo = nOrderNo;
                    clsOrderAndCost.clsOrder.nOrderSubNo = info.clsDocOrder.nOrderSubNo;
                }

                // 基于频率和用法查询 医嘱执行时机
                if (info.clsDocOrder.strFrequency != null && info.clsDocOrder.strFrequency != string.Empty
                    && info.clsDocOrder.strAdministration != null && info.clsDocOrder.strAdministration != string.Empty)
                {
                    foreach (IHDPerfromDefautSchedule ps in clsAllPerformSchedule)
                    {
                        if (info.clsDocOrder.strFrequency == ps.strFreqDesc && info.clsDocOrder.strAdministration == ps.strAdministration)
                        {
                            clsOrderAndCost.clsOrder.strPerformSchedule = ps.strDefautSchedule;
                            break;
                        }
                    }
                }

                clsOrderAndCost.clsOrder.eOrderClass = info.clsDocOrder.eOrderClass;
               
                // Every inserted order starts with status osNew, and its entry time is the input
                // processing time.
                clsOrderAndCost.clsOrder.eOrderStatus = IHDEnumOrderStatus.osNew;
                clsOrderAndCost.clsOrder.dDosage = info.clsDocOrder.dDosage;
                clsOrderAndCost.clsOrder.dtEnterDateTime = info.clsDocOrder.dtProcessingDateTime;
                clsOrderAndCost.clsOrder.nBillingAttr = info.clsDocOrder.nBillingAttr;
                clsOrderAndCost.clsOrder.nDrugBillingAttr = info.clsDocOrder.nDrugBillingAttr;

                clsOrderAndCost.clsOrder.nDuration = info.clsDocOrder.nDuration;

                // Long-term orders fill in a missing frequency counter or interval with 1 and a
                // missing interval unit with "日". All other orders copy these three values as they
                // are, nulls included.
                if (info.clsDocOrder.eRepeatIndicator == IHDEnumOrderRepeatIndicator.ltLongterm
                    && info.clsDocOrder.eRepeatIndicator != null)
                {
                    if (info.clsDocOrder.nFreqCounter == null)
                        clsOrderAndCost.clsOrder.nFreqCounter = 1;
                    else
                        clsOrderAndCost.clsOrder.nFreqCounter = info.clsDocOrder.nFreqCounter;

                    if (info.clsDocOrder.nFreqInterval == null)
                        clsOrderAndCost.clsOrder.nFreqinterval = 1;
                    else
                        clsOrderAndCost.clsOrder.nFreqinterval = info.clsDocOrder.nFreqInterval;
                    if (string.IsNullOrEmpty(info.clsDocOrder.strFreqIntervalUnit))
                        clsOrderAndCost.clsOrder.strFreqintervalUnit = "日";
                    else
                        clsOrderAndCost.clsOrder.strFreqintervalUnit = info.clsDocOrder.strFreqIntervalUnit;
                }
                else
                {
                    clsOrderAndCost.clsOrder.nFreqCounter = info.clsDocOrder.nFreqCounter;
                    clsOrderAndCost.clsOrder.nFreqinterval = info.clsDocOrder.nFreqInterval;
                    clsOrderAndCost.clsOrder.strFreqintervalUnit = info.clsDocOrder.strFreqIntervalUnit;
                }

                clsOrderAndCost.clsOrder.eRepeatIndicator = info.clsDocOrder.eRepeatIndicator;
                clsOrderAndCost.clsOrder.nVisitID = info.clsDocOrder.nVisitID;
                clsOrderAndCost.clsOrder.strAdministration = info.clsDocOrder.strAdministration;
                clsOrderAndCost.clsOrder.strDoctor = info.clsDocOrder.strDoctor;
                clsOrderAndCost.clsOrder.strDosageUnits = info.clsDocOrder.strDosageUnits;
                clsOrderAndCost.clsOrder.strDurationUnits = info.clsDocOrder.strDurationUnits;
                clsOrderAndCost.clsOrder.strFreqDetail = info.clsDocOrder.strFreqDetail;
                clsOrderAndCost.clsOrder.strFrequency = info.clsDocOrder.strFrequency;
                clsOrderAndCost.clsOrder.strNurse = info.clsDocOrder.strNurse;
                clsOrderAndCost.clsOrder.strOrderCode = info.clsDocOrder.strOrderCode;
                clsOrderAndCost.clsOrder.strOrderingDept = info.clsDocOrder.strOrderingDept;
                clsOrderAndCost.clsOrder.strOrderText = info.clsDocOrder.strOrderText;
                clsOrderAndCost.clsOrder.strPatientID = info.clsPatBasicInfo.strPatientID;
                clsOrderAndCost.clsOrder.nOrderSubNo = info.clsDocOrder.nOrderSubNo;
                clsOrderAndCost.clsOrder.strOrderTypeName = info.clsDocOrder.strOrderTypeName;
                // A long-term order gets its processing time as both start and stop time. When
                // that time is present, it also replaces the schedule with the time as HH:mm, for
                // example 08:30. Other orders take the input start time and get no stop time.
                if (info.clsDocOrder.eRepeatIndicator == IHDEnumOrderRepeatIndicator.ltLongterm
                    && info.clsDocOrder.eRepeatIndicator != null)
                {
                    clsOrderAndCost.clsOrder.dtStartDateTime = info.clsDocOrder.dtProcessingDateTime;
                    clsOrderAndCost.clsOrder.dtStopDateTime = info.clsDocOrder.dtProcessingDateTime;
                    if (info.clsDocOrder.dtProcessingDateTime != null)
                    {
                        clsOrderAndCost.clsOrder.strPerformSchedule = ((DateTime)info.clsDocOrder.dtProcessingDateTime).ToString("HH:mm");
                    }
                }
                else
                {
                    clsOrderAndCost.clsOrder.dtStartDateTime = info.clsDocOrder.dtStartDateTime;
                }

                // The three filters match on patient, visit, doctor order number and sub number
                // from the input. They use the input doctor order number, not the renumbered
                // nOrderNo.
                IHDClinicItemPriceList temClinicItemPrice = new IHDClinicItemPriceList();
                foreach (IHDClinicItemPrice itemPrice in clsAllClinicItemPrice)
                {
                    if (itemPrice.strPatientID == info.clsPatBasicInfo.strPatientID &&
                        itemPrice.nVisitID == info.clsDocOrder.nVisitID &&
                        itemPrice.nOrderNo == info.clsDocOrder.nOrderNo &&
                        itemPrice.nOrderSubNo == info.clsDocOrder.nOrderSubNo)
                    {
                        temClinicItemPrice.Add(itemPrice);
                    }
                }
                IHDClinicItemList temClinicItem = new IHDClinicItemList();
                foreach (IHDClinicItem clinicItem in clsAllClinicItem)
                {
                    if (clinicItem.strPatientID == info.clsPatBasicInfo.strPatientID &&
                        clinicItem.nVisitID == info.clsDocOrder.nVisitID &&
                        clinicItem.nOrderNo == info.clsDocOrder.nOrderNo &&
                        clinicItem.nOrderSubNo == info.clsDocOrder.nOrderSubNo)
                    {
                        temClinicItem.Add(clinicItem);
                    }
                }
                IHDClinicItemPriceList temItemDrug = new IHDClinicItemPriceList();
                foreach (IHDClinicItemPrice itemPrice in clsAllDrugItemPrice)
                {
                    if (itemPrice.strPatientID == info.clsPatBasicInfo.strPatientID &&
                        itemPrice.nVisitID == info.clsDocOrder.nVisitID &&
                        itemPrice.nOrderNo == info.clsDocOrder.nOrderNo &&
                        itemPrice.nOrderSubNo == info.clsDocOrder.nOrderSubNo)
                    {
                        temItemDrug.Add(itemPrice);
                    }
                }
                // billingAttr starts at 3 and, like temClinicItemPrice, is passed by ref to
                // GetOrderCosts. The order's billing attribute is set from the value it comes back
                // with.
                int billingAttr = 3;
                GetOrderCosts(session, clsOrderAndCost.clsOrder, strStorageCode, temClinicItem, nExamBilling, nLabTestBilling, temItemDrug, ref temClinicItemPrice, ref billingAttr, clsAllDosageUnits);

                clsOrderAndCost.clsOrder.nBillingAttr = billingAttr;
                // The input attributes then override that result: an input billing attribute of 2
                // stays 2, an input of 1 becomes 0, and a drug billing attribute of 1 is set again
                // on the order that GetOrderCosts received.
                if (info.clsDocOrder.nBillingAttr == 2)//如果是 明确个人自付的话，就一定是，不管有没有药品费用，因为这里还没处理
                {
                    clsOrderAndCost.clsOrder.nBillingAttr = 2;
                }
                if(info.clsDocOrder.nBillingAttr == 1)
                {
                    clsOrderAndCost.clsOrder.nBillingAttr = 0;
                }
                if(info.clsDocOrder.nDrugBillingAttr == 1)
                {
                    clsOrderAndCost.clsOrder.nDrugBillingAttr = 1;
                }
                // Each price entry left after GetOrderCosts becomes one cost row. The row is keyed
                // by the renumbered order number and sub number and numbered from nItemNo.
                foreach (IHDClinicItemPrice itemPrice in temClinicItemPrice)
                {
                    IHDOrderCost clsOrderCost = new IHDOrderCost();
                    clsOrderCost.nItemNo = nItemNo++;
                    clsOrderCost.strPatientID = info.clsPatBasicInfo.strPatientID;
                    clsOrderCost.nVisitID = info.clsDocOrder.nVisitID;
                    clsOrderCost.nOrderNo = clsOrderAndCost.clsOrder.nOrderNo;
                    clsOrderCost.nOrderSubNo = clsOrderAndCost.clsOrder.nOrderSubNo;
                    // Convert.ToChar(string) accepts only a one-character string and throws on
                    // null or any other length. The character is then cast to the nullable charge
                    // item class enum.
                    clsOrderCost.eChargeItemClass = (IHDEnumChargeItemClass?)Convert.ToChar(itemPrice.strChargeItemClass);
                    clsOrderCost.strItemName = itemPrice.strPriceItemName;
                    clsOrderCost.strItemSpec = itemPrice.strChargeItemSpec;
                    clsOrderCost.strUnits = itemPrice.strUnits;
                    clsOrderCost.strItemCode = itemPrice.strChargeItemCode;
                    clsOrderCost.dAmount = itemPrice.nAmounts;
                    // An amount above 9999.9999 aborts the whole call with a message naming the
                    // bed label and the order text, before anything is inserted.
                    if (clsOrderCost.dAmount > 9999.9999)
                    {
                        throw new IHDWSException(info.clsBedInfo.strBedLabel + "床患者的医嘱" + clsOrderAndCost.clsOrder.strOrderText + "剂量过大!");
                    }
                    // Each cost goes both into the order's own list, which reaches the caller
                    // through clsListOrderAndCost, and into the batch list used for the insert.
                    clsOrderAndCost.clsListOrderCost.Add(clsOrderCost);
                    clsAllOrderCostList.Add(clsOrderCost);
                }
                clsListOrderAndCost.Add(clsOrderAndCost);
                clsAllOrderList.Add(clsOrderAndCost.clsOrder);
            }
            // Orders are inserted before costs, each as one batch call, and only when the list is
            // not empty. An input with no rows therefore writes nothing.
            if (clsAllOrderList.Count > 0)
            {
                ordersRules.InsertOrder1(clsAllOrderList);
            }
            if (clsAllOrderCostList.Count > 0)
            {
                ordersCostsRules.InsertOrderCosts1(clsAllOrderCostList);
            }


        }
        #endregion

        #region 医嘱更新
        /// <summary>
        /// Each order is updated separately through UpdateOrderWithOut in list order, on the
        /// caller's session. An exception stops the orders after it from being updated.
        /// </summary>
        private void UpdateOrderListRun(ISession session, IHDOrderList clsListOrder)
        {
            OrdersDAO ordersDAO = new OrdersDAO(session);
            OrdersRules ordersRules = new OrdersRules(ordersDAO);
            ordersRules.SetValidate(new OrdersValidate());

            foreach (IHDOrder clsOrder in clsListOrder)
            {
                ordersRules.UpdateOrderWithOut(clsOrder);
            }
        }
        #endregion

        #endregion
    }
}
