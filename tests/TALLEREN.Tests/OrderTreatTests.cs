/*
 * Integration tests for IOrderTreatService. They cover doctor orders in doctor_orders, ward orders
 * and their charge rows in orders and orders_costs, transcription from the first to the second,
 * pricing from the clinic item, charge and price dictionaries, group and personal order templates,
 * and several record tables. The helpers build orders for patient P8 visit 1, clear the order
 * tables, and seed an in-hospital P8 and the pricing dictionaries; each test picks the seeding it
 * needs. Results are checked through return codes, returned objects and Count, which probes a
 * table with an UPDATE that changes nothing. Return codes differ per method, since several writes
 * report success with 1, so each assertion states its own code.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;

namespace TALLEREN.Tests
{
    /// <summary>
    /// Tests in the xUnit collection named host run one after another. That is needed because these
    /// tests delete and refill shared tables.
    /// </summary>
    [Collection("host")]
    public class OrderTreatTests
    {
        /// <summary>
        /// Each call creates a client for the interface, backed by OrderTreatService.
        /// </summary>
        private static IOrderTreatService C()
        {
            return T.Client<IOrderTreatService>(typeof(OrderTreatService));
        }

        /// <summary>
        /// Builds "UPDATE table SET column = column WHERE filter", which leaves every value as it
        /// was, and returns what T.Sql gives back; the tests compare that with the expected number
        /// of matching rows. The column defaults to patient_id, and the group order tests name
        /// title or order_text instead. strWhere is written as SQL text, so string literals in it
        /// must be quoted.
        /// </summary>
        private static int Count(string strTable, string strWhere, string strColumn = "patient_id")
        {
            return T.Sql("UPDATE " + strTable + " SET " + strColumn + " = " + strColumn + " WHERE " + strWhere);
        }

        /// <summary>
        /// Doctor order for P8 visit 1 with the given numbers and text, preset as a new repeat
        /// treatment order. Tests change fields afterwards as each case needs.
        /// </summary>
        private static IHDDocOrder Doc(int nOrderNo, int nSubNo, string strText)
        {
            IHDDocOrder c = new IHDDocOrder();
            c.strPatientID = "P8";
            c.nVisitID = 1;
            c.nOrderNo = nOrderNo;
            c.nOrderSubNo = nSubNo;
            c.strOrderText = strText;
            c.eOrderClass = IHDEnumOrderClass.TREATMENT;
            c.eRepeatIndicator = IHDEnumOrderRepeatIndicator.REPEAT_ORDER;
            c.eOrderStatus = IHDEnumOrderStatus.NEW;
            return c;
        }

        /// <summary>
        /// Same presets as Doc, but for the model of the orders table.
        /// </summary>
        private static IHDOrder Ord(int nOrderNo, int nSubNo, string strText)
        {
            IHDOrder c = new IHDOrder();
            c.strPatientID = "P8";
            c.nVisitID = 1;
            c.nOrderNo = nOrderNo;
            c.nOrderSubNo = nSubNo;
            c.strOrderText = strText;
            c.eOrderClass = IHDEnumOrderClass.TREATMENT;
            c.eRepeatIndicator = IHDEnumOrderRepeatIndicator.REPEAT_ORDER;
            c.eOrderStatus = IHDEnumOrderStatus.NEW;
            return c;
        }

        /// <summary>
        /// Charge row for sub-order 1 of the given order, with treatment class and amount 1.
        /// </summary>
        private static IHDOrderCost Cost(int nOrderNo, int nItemNo, string strCode)
        {
            IHDOrderCost c = new IHDOrderCost();
            c.strPatientID = "P8";
            c.nVisitID = 1;
            c.nOrderNo = nOrderNo;
            c.nOrderSubNo = 1;
            c.nItemNo = nItemNo;
            c.strItemCode = strCode;
            c.eChargeItemClass = IHDEnumChargeItemClass.TREATMENT;
            c.dAmount = 1;
            return c;
        }

        /// <summary>
        /// Clears only the order and reminder tables. Prices and InHospital reset the dictionaries
        /// and patients.
        /// </summary>
        private static void ClearOrders()
        {
            T.Sql("DELETE FROM doctor_orders; DELETE FROM orders; DELETE FROM orders_costs; DELETE FROM remind");
        }

        /// <summary>
        /// P8 in hospital in ward W1, dept D1, bed 3 labelled +3, with condition NORMAL and nursing
        /// class FIRST_CLASS. adt_log is emptied so that the log rows written by
        /// DoctorSaveExecutedOrders are the only ones counted.
        /// </summary>
        private static void InHospital()
        {
            T.Sql("DELETE FROM pats_in_hospital; DELETE FROM pat_master_index; DELETE FROM bed_rec; DELETE FROM adt_log");
            T.Sql("INSERT INTO pat_master_index (patient_id, name, sex) VALUES ('P8', 'Zhang', '男')");
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, dept_code, bed_no, patient_condition, nursing_class)"
                + " VALUES ('P8', 1, 'W1', 'D1', 3, @p0, @p1)", (int)IHDEnumPatientStatus.NORMAL, (int)IHDEnumNursingClass.FIRST_CLASS);
            T.Sql("INSERT INTO bed_rec (ward_code, bed_no, bed_label) VALUES ('W1', 3, '+3')");
        }

        /// <summary>
        /// Pricing fixtures. Clinic items T1, R1 and T3 have class 69, but only T1 (charge C1,
        /// amount 1) and R1 (charge C2, amount 2) have charges, and only C1 has a price_list entry.
        /// The two default schedules for frequency bid differ in administration: one is set and one
        /// is NULL.
        /// </summary>
        private static void Prices()
        {
            T.Sql("DELETE FROM clinic_item_name_dict; DELETE FROM clinic_vs_charge; DELETE FROM price_list; DELETE FROM perform_default_schedule; DELETE FROM system_policy");
            T.Sql("INSERT INTO clinic_item_name_dict (clinic_item_class, item_code, item_name) VALUES (69, 'T1', '换药'), (69, 'R1', '静滴'), (69, 'T3', '雾化')");
            T.Sql("INSERT INTO clinic_vs_charge (clinic_item_class, clinic_item_code, charge_item_no, charge_item_class, charge_item_code, charge_item_spec, units, amount) VALUES (69, 'T1', 1, 69, 'C1', '次', '次', 1), (69, 'R1', 1, 69, 'C2', '次', '次', 2)");
            T.Sql("INSERT INTO price_list (item_class, item_code, item_name, item_spec, units, price, start_date) VALUES ('E', 'C1', '换药费', '次', '次', 5, '2020-01-01')");
            // The INSERT has no column list, so the values must follow the table's column order.
            T.Sql("INSERT INTO perform_default_schedule VALUES (1, 'bid', '静滴', '08,16'), (2, 'bid', NULL, '09,17')");
        }

        /// <summary>
        /// Wraps a doctor order in the patient-info shape taken by InsertOrderAndCostList and
        /// TranscribeDocOrders, with P8's id and bed label +3.
        /// </summary>
        private static IHDDocOrderPatInfo Info(IHDDocOrder d)
        {
            return new IHDDocOrderPatInfo { clsDocOrder = d, clsPatBasicInfo = new IHDPatBasicInfo { strPatientID = "P8" }, clsBedInfo = new IHDBedInfo { strBedLabel = "+3" } };
        }

        [Fact]
        public void Doctor_orders_insert_search_update_delete()
        {
            ClearOrders();
            IOrderTreatService c = C();
            IHDDocOrderList list = new IHDDocOrderList { Doc(1, 1, "换药"), Doc(1, 2, "换药2"), Doc(2, 1, "雾化") };
            list[0].strOrderCode = "X1";
            // InsertDoctorOrderList reports success with 1, unlike the reads, which use 0 for
            // success.
            Assert.Equal(1, c.InsertDoctorOrderList(ref list));
            IHDDocOrderQry q = new IHDDocOrderQry();
            q.strPatientID = "P8";
            // Only the order number is given, so both sub-orders of order 1 match.
            q.clsListOrderNoAndOrderSubNo = new IHDOrderNoAndOrderSubNoList { new IHDOrderNoAndOrderSubNo { nOrderNo = 1 } };
            IHDDocOrderList found = new IHDDocOrderList();
            Assert.Equal(0, c.SearchDoctorOrderList(q, ref found));
            Assert.Equal(new[] { "换药", "换药2" }, found.ConvertAll(x => x.strOrderText));
            Assert.Equal(IHDEnumOrderClass.TREATMENT, found[0].eOrderClass);

            int nMax = 0;
            // The highest order number among P8's doctor orders, 2 of the three inserted.
            Assert.Equal(0, c.GetPatMaxDocOrderNo("P8", 1, ref nMax));
            Assert.Equal(2, nMax);
            int nCount = 0;
            // With code X1, which only the first order carries, the count is 1. An unknown code
            // returns 1.
            Assert.Equal(0, c.GetHuanyaoCount("P8", 1, null, "X1", ref nCount));
            Assert.Equal(1, nCount);
            Assert.Equal(1, c.GetHuanyaoCount("P8", 1, null, "X9", ref nCount));
            bool bExists = false;
            IHDExistOrderQry except = null;
            IHDExistOrderQryList qs = new IHDExistOrderQryList { new IHDExistOrderQry { strPatientID = "P8", nVisitID = 1, nOrderNo = 1 }, new IHDExistOrderQry { strPatientID = "P8", nVisitID = 1, nOrderNo = 7 } };
            // One query (order 7) has no match, so the call returns 1, bExists is false and except
            // receives that query.
            Assert.Equal(1, c.ExistDocOrder(qs, ref bExists, ref except));
            Assert.False(bExists);
            Assert.Equal(7, except.nOrderNo);

            List<long> lstNo = new List<long>();
            // Two serial numbers are fetched, and they are consecutive.
            Assert.Equal(0, c.FetchDocOrdersSerialNos(2, ref lstNo));
            Assert.Equal(lstNo[0] + 1, lstNo[1]);

            // A reminder with remind_id -1 and index R1, which the update's act entry names
            // through strQryIndex1.
            T.Sql("INSERT INTO remind (remind_id, patient_id, visit_id, remind_index) VALUES (-1, 'P8', 1, 'R1')");
            found[0].strOrderText = "换药A";
            IHDActIndexTemp a = new IHDActIndexTemp { strObjectId = "P8", nVisitID = 1, strQryIndex1 = "R1", strActTitle = "医嘱", dtAcLastModifyTime = new DateTime(2026, 1, 2) };
            IHDActIndexInfoList acts = new IHDActIndexInfoList();
            // Updating order 1/1 with that act rewrites its text and replaces the reminder. The
            // row with id -1 is gone, and an R1 row of type ORDER_TRANSCRIB with a positive id is
            // present.
            Assert.Equal(0, c.UpdateDoctorOrderList(new IHDDocOrderList { found[0] }, new IHDActIndexTempList { a }, ref acts));
            Assert.Equal(1, Count("doctor_orders", "order_text = '换药A'"));
            Assert.Equal(1, Count("remind", "remind_index = 'R1' AND remind_type = " + (int)IHDEnumRemindType.ORDER_TRANSCRIB + " AND remind_id > 0"));
            Assert.Equal(0, Count("remind", "remind_id = -1"));

            // Deletion is by key, so the null text of Doc(1, 2, null) does not matter. Two of the
            // three orders remain.
            Assert.Equal(0, c.DeleteDoctorOrderList(new IHDDocOrderList { Doc(1, 2, null) }));
            Assert.Equal(2, Count("doctor_orders", "patient_id = 'P8'"));
            IHDDocOrder bad = Doc(1, 1, null);
            bad.nOrderNo = null;
            // A null order number is rejected with a fault naming nOrderNo.
            Assert.Contains("nOrderNo", T.Fault(() => c.DeleteDoctorOrderList(new IHDDocOrderList { bad })));
        }

        [Fact]
        public void Orders_insert_search_update_perform_delete()
        {
            ClearOrders();
            IOrderTreatService c = C();
            IHDOrderAndCost oc = new IHDOrderAndCost();
            oc.clsOrder = Ord(1, 1, "换药");
            // Billing attribute 0 for order 1 and 3 for order 2. The search below selects the
            // order stored with 3 when asked for NOT_BILLING.
            oc.clsOrder.nBillingAttr = 0;
            oc.clsListOrderCost = new IHDOrderCostList { Cost(1, 1, "C1"), Cost(1, 2, "C2") };
            IHDOrderAndCost oc2 = new IHDOrderAndCost();
            oc2.clsOrder = Ord(2, 1, "雾化");
            oc2.clsOrder.nBillingAttr = 3;
            oc2.clsListOrderCost = new IHDOrderCostList();
            IHDOrderAndCostList list = new IHDOrderAndCostList { oc, oc2 };
            // Inserts both orders and their cost rows; order 2 has none.
            Assert.Equal(0, c.InsertOrderList(ref list));
            Assert.Equal(2, Count("orders_costs", "order_no = 1"));

            IHDOrderList found = new IHDOrderList();
            IHDOrderQry q = new IHDOrderQry();
            q.clsListBillingAttr = new IHDEnumBillingAttrList { IHDEnumBillingAttr.NOT_BILLING };
            Assert.Equal(0, c.SearchOrderList(q, ref found));
            Assert.Equal("雾化", Assert.Single(found).strOrderText);
            // The act index "1|1" names order 1, sub-order 1. The second entry, with an empty
            // index, adds nothing.
            IHDActIndexInfoList acts = new IHDActIndexInfoList { new IHDActIndexInfo { strObjectID = "P8", nVisitID = 1, strIndex1 = "1|1" }, new IHDActIndexInfo { strObjectID = "P8", nVisitID = 1, strIndex1 = "" } };
            found = new IHDOrderList();
            Assert.Equal(0, c.GetOrderByActIndex(acts, ref found));
            Assert.Equal("换药", Assert.Single(found).strOrderText);

            int n = 0;
            Assert.Equal(0, c.GetPatMaxOrderNo("P8", 1, ref n));
            Assert.Equal(2, n);
            // GetPatOrderCount returns 1 here, although it counts both NEW orders (n = 2).
            Assert.Equal(1, c.GetPatOrderCount("P8", 1, new IHDOrderStatusList { IHDEnumOrderStatus.NEW }, new IHDOrderRepeatIndicatorList(), ref n));
            Assert.Equal(2, n);
            bool bExists = false;
            // ExistOrder reports true because order 2 exists with status NEW.
            Assert.Equal(0, c.ExistOrder(new IHDExistOrderQryList { new IHDExistOrderQry { strPatientID = "P8", nVisitID = 1, nOrderNo = 2, eOrderStatus = IHDEnumOrderStatus.NEW } }, ref bExists));
            Assert.True(bExists);
            List<long> lstNo = new List<long>();
            Assert.Equal(0, c.FetchOrdersSerialNos(1, ref lstNo));
            Assert.Single(lstNo);

            found[0].strOrderText = "换药B";
            found[0].eOrderStatus = IHDEnumOrderStatus.EXECUTE;
            IHDActIndexInfoList outActs = new IHDActIndexInfoList();
            // Rewrites the text and status of order 1 and reports success with 1.
            Assert.Equal(1, c.UpdateOrderList(new IHDOrderList { found[0] }, new IHDActIndexTempList(), ref outActs));
            Assert.Equal(1, Count("orders", "order_text = '换药B' AND order_status = " + (int)IHDEnumOrderStatus.EXECUTE));
            found[0].strOrderPerformStatus = "1";
            found[0].dtLastFerformDateTime = new DateTime(2026, 2, 1, 8, 0, 0);
            // Stores the perform status and last perform time. The search that follows finds order
            // 1 only through bHasLastPerformDateTime.
            Assert.Equal(1, c.UpdateOrderPerform(new IHDOrderList { found[0] }));
            q = new IHDOrderQry();
            q.bHasLastPerformDateTime = true;
            found = new IHDOrderList();
            Assert.Equal(0, c.SearchOrderList(q, ref found));
            Assert.Equal("1", Assert.Single(found).strOrderPerformStatus);

            // Deleting order 1 also removes both of its cost rows, and order 2 remains.
            Assert.Equal(0, c.DeleteOrderList(new IHDOrderList { Ord(1, 1, null) }));
            Assert.Equal(0, Count("orders_costs", "order_no = 1"));
            Assert.Equal(1, Count("orders", "patient_id = 'P8'"));
            IHDOrder bad = Ord(2, 1, null);
            bad.nVisitID = null;
            // The perform update faults when nVisitID is null.
            Assert.Contains("nVisitID", T.Fault(() => c.UpdateOrderPerform(new IHDOrderList { bad })));
        }

        [Fact]
        public void Insert_order_and_cost_list_prices_each_doctor_order()
        {
            ClearOrders();
            Prices();
            // An existing ward order 4 makes the new ward orders continue at 5, 6 and 7 rather
            // than reuse the doctor order numbers 1, 2 and 3.
            T.Sql("INSERT INTO orders (patient_id, visit_id, order_no, order_sub_no) VALUES ('P8', 1, 4, 1)");
            IHDDocOrder d1 = Doc(1, 1, "换药");
            d1.strAdministration = "静滴";
            d1.strFrequency = "bid";
            IHDDocOrder d2 = Doc(2, 1, "雾化");
            IHDDocOrder d3 = Doc(3, 1, "未知项");
            IHDOrderAndCostList result = new IHDOrderAndCostList();
            // d1's text and administration equal the item names of T1 and R1. d2's text equals
            // T3's, which has no charge, and d3's text matches no item. The null argument is
            // accepted.
            Assert.Equal(0, C().InsertOrderAndCostList(new IHDDocOrderPatInfoList { Info(d1), Info(d2), Info(d3) }, null, ref result));
            Assert.Equal(new int?[] { 5, 6, 7 }, result.ConvertAll(x => x.clsOrder.nOrderNo));
            // The billing attribute follows pricing: d1 is priced (0), d2's item has no charge (3)
            // and d3 has no item (2).
            Assert.Equal(new int?[] { 0, 3, 2 }, result.ConvertAll(x => x.clsOrder.nBillingAttr));
            // Frequency bid with d1's administration gives the schedule 08,16 from
            // perform_default_schedule.
            Assert.Equal("08,16", result[0].clsOrder.strPerformSchedule);
            // One cost for the text item, then one for the administration item. The first is named
            // from price_list's C1 row, and the second, whose C2 has no price row, carries R1's
            // item name. Their amounts, 1 and 2, come from clinic_vs_charge.
            Assert.Equal(new[] { "换药费", "静滴" }, result[0].clsListOrderCost.ConvertAll(x => x.strItemName));
            Assert.Equal(new double?[] { 1, 2 }, result[0].clsListOrderCost.ConvertAll(x => x.dAmount));
            Assert.Equal(IHDEnumChargeItemClass.TREATMENT, result[0].clsListOrderCost[0].eChargeItemClass);
            Assert.Equal(2, Count("orders_costs", "order_no = 5"));
            // d3 is still saved as a NEW order with billing attribute 2, even though nothing could
            // be priced.
            Assert.Equal(1, Count("orders", "order_no = 7 AND billing_attr = 2 AND order_status = " + (int)IHDEnumOrderStatus.NEW));
            d3.nOrderSubNo = null;
            // A missing nOrderSubNo faults.
            Assert.Contains("nOrderSubNo不能为空", T.Fault(() => C().InsertOrderAndCostList(new IHDDocOrderPatInfoList { Info(d3) }, null, ref result)));
        }

        [Fact]
        public void Transcribe_and_cancel_transcribing_doctor_orders()
        {
            ClearOrders();
            Prices();
            IOrderTreatService c = C();
            // Ward order 5 already exists, so transcription numbers new ward orders from 6. The
            // stop order below refers to order 5.
            T.Sql("INSERT INTO orders (patient_id, visit_id, order_no, order_sub_no) VALUES ('P8', 1, 5, 1)");
            IHDDocOrder d1 = Doc(1, 1, "换药");
            d1.strAdministration = "静滴";
            d1.dtProcessingDateTime = new DateTime(2026, 3, 1, 9, 30, 0);
            d1.strOrderTypeName = "治疗";
            IHDDocOrder stop = Doc(2, 1, "旧医嘱");
            // The stop order points at ward order 5 and carries the stop doctor, nurse and time.
            stop.nRelatedOrderNo = 5;
            stop.nRelatedOrderSubNo = 1;
            stop.strDoctor = "D";
            stop.strNurse = "N";
            stop.dtStartDateTime = new DateTime(2026, 3, 2);
            IHDDocOrder d3 = Doc(3, 1, "换药");
            IHDDocOrderList docs = new IHDDocOrderList { d1, stop, d3 };
            Assert.Equal(1, c.InsertDoctorOrderList(ref docs));
            IHDDocOrderPatInfoList news = new IHDDocOrderPatInfoList { Info(d1), Info(d3) };
            IHDDocOrderPatInfoList stops = new IHDDocOrderPatInfoList { Info(stop) };
            IHDActIndexTempList temps = new IHDActIndexTempList { new IHDActIndexTemp { strObjectId = "P8", nVisitID = 1, strQryIndex1 = "ORDER_SUBMIT", strQryIndex2 = "1|1", eActOperatorId = IHDEnumActOperatorID.TempIndexFill } };
            IHDActIndexInfoList acts = new IHDActIndexInfoList();
            // Transcribes d1 and d3 as new ward orders 6 and 7, and applies the stop to order 5.
            Assert.Equal(0, c.TranscribeDocOrders(ref news, ref stops, "W1", temps, ref acts));
            // Order 6 is priced (billing 0), gets perform schedule 09:30 from d1's processing time
            // and keeps its order type name. It has two costs, for text and administration, while
            // order 7 has one.
            Assert.Equal(1, Count("orders", "order_no = 6 AND billing_attr = 0 AND perform_schedule = '09:30' AND order_type_name = '治疗'"));
            Assert.Equal(2, Count("orders_costs", "order_no = 6"));
            Assert.Equal(1, Count("orders_costs", "order_no = 7"));
            // The doctor order is linked back to ward order 6 and moves to EXECUTE.
            Assert.Equal(1, Count("doctor_orders", "order_no = 1 AND related_order_no = 6 AND order_status = " + (int)IHDEnumOrderStatus.EXECUTE));
            Assert.Equal(1, Count("orders", "order_no = 5 AND stop_doctor = 'D' AND stop_nurse = 'N' AND stop_date_time = '2026-03-02'"));
            stop.nRelatedOrderNo = 9;
            stops = new IHDDocOrderPatInfoList { Info(stop) };
            IHDDocOrderPatInfoList none = null;
            // A stop naming a ward order that does not exist (9) faults with a message about the
            // stop. A null list of new orders is accepted.
            Assert.Contains("的停医嘱出错", T.Fault(() => c.TranscribeDocOrders(ref none, ref stops, "W1", temps, ref acts)));

            // Reminder Q2 is named by the consult act through strQryIndex2. The cost on order 5 is
            // one that cancelling must leave alone.
            T.Sql("INSERT INTO remind (remind_id, patient_id, visit_id, remind_index) VALUES (-1, 'P8', 1, 'Q2')");
            T.Sql("INSERT INTO orders_costs (patient_id, visit_id, order_no, order_sub_no, item_no, item_code) VALUES ('P8', 1, 5, 1, 1, 'KEEP')");
            d1.strOrderText = "换药C";
            IHDOrder o = Ord(6, 1, null);
            IHDActIndexTemp consult = new IHDActIndexTemp { strObjectId = "P8", nVisitID = 1, strQryIndex2 = "Q2", strIndex1 = "I1", strIndex3 = "u1", eActOperatorId = IHDEnumActOperatorID.Consult, dtAcLastModifyTime = new DateTime(2026, 3, 3) };
            // Cancels order 6 and saves d1's new text. Order 6 and its costs go, orders 5 and 7
            // keep their costs, the Q2 reminder is removed, and a DocConsult reminder is written
            // from the act's strIndex1 and strIndex3.
            Assert.Equal(0, c.CancelTranscribeDocOrders(new IHDDocOrderList { d1 }, new IHDOrderList { o }, true, new IHDActIndexTempList { consult }, ref acts));
            Assert.Equal(0, Count("orders", "order_no = 6"));
            Assert.Equal(0, Count("orders_costs", "order_no = 6"));
            Assert.Equal(1, Count("orders_costs", "order_no = 7"));
            Assert.Equal(1, Count("orders_costs", "order_no = 5"));
            Assert.Equal(1, Count("doctor_orders", "order_no = 1 AND order_text = '换药C'"));
            Assert.Equal(0, Count("remind", "remind_index = 'Q2'"));
            Assert.Equal(1, Count("remind", "remind_index = 'I1' AND remind_user_name = 'u1' AND remind_type = " + (int)IHDEnumRemindType.DocConsult));
        }

        [Fact]
        public void Nurse_and_doctor_save_executed_orders()
        {
            ClearOrders();
            Prices();
            InHospital();
            IOrderTreatService c = C();
            // Existing order 2 with one old cost. The update below gives it new text and a new
            // cost list.
            T.Sql("INSERT INTO orders (patient_id, visit_id, order_no, order_sub_no, order_text) VALUES ('P8', 1, 2, 1, '旧')");
            T.Sql("INSERT INTO orders_costs (patient_id, visit_id, order_no, order_sub_no, item_no, item_code) VALUES ('P8', 1, 2, 1, 1, 'OLD')");
            // Order and sub numbers of 0 mark new orders. They are numbered after the existing
            // maximum of 2, as 3 and 4.
            IHDOrder n = Ord(0, 0, "换药");
            n.strAdministration = "静滴";
            n.strFrequency = "bid";
            IHDOrder upd = Ord(2, 1, "新");
            IHDOrderCosts costs = new IHDOrderCosts { clsOrderCostQry = new IHDOrderCostQry { strPatientID = "P8", nVisitID = 1, nOrderNo = 2, nOrderSubNo = 1 }, clsListOrderCost = new IHDOrderCostList { Cost(2, 1, "NEW") } };
            IHDOrderAndCostList result = new IHDOrderAndCostList();
            // n is priced on both text and administration, giving two costs and schedule 08,16
            // from bid. The second new order is priced on its text alone, so its single cost
            // carries order number 4.
            Assert.Equal(0, c.NurseSaveExecutedOrders("W1", new IHDOrderList { n, Ord(0, 0, "换药") }, new IHDOrderList { upd }, new IHDOrderCostsList { costs }, ref result));
            Assert.Equal(3, result[0].clsOrder.nOrderNo);
            Assert.Equal(new[] { 4 }, result[1].clsListOrderCost.ConvertAll(x => (int)x.nOrderNo));
            Assert.Equal("08,16", result[0].clsOrder.strPerformSchedule);
            Assert.Equal(2, Count("orders_costs", "order_no = 3"));
            Assert.Equal(1, Count("orders", "order_no = 2 AND order_text = '新'"));
            // The new cost list for order 2 is written under the key given in clsOrderCostQry.
            Assert.Equal(1, Count("orders_costs", "order_no = 2 AND item_code = 'NEW'"));
            costs.clsOrderCostQry.nVisitID = null;
            // A cost query without nVisitID faults, even when there are no orders to save.
            Assert.Contains("nVisitID不能为空", T.Fault(() => c.NurseSaveExecutedOrders("W1", new IHDOrderList(), new IHDOrderList(), new IHDOrderCostsList { costs }, ref result)));

            // CriticallyIll is stored as patient_condition DANGER, and the nursing class stays
            // FIRST_CLASS.
            IHDPatConditionNursingClass pc = new IHDPatConditionNursingClass { strPatientID = "P8", ePatCondition = IHDEnumPatientStatus.CriticallyIll, dtLogDateTime = new DateTime(2026, 4, 1) };
            IHDActIndexInfoList acts = new IHDActIndexInfoList();
            Assert.Equal(0, c.DoctorSaveExecutedOrders(new IHDOrderList { upd }, new IHDPatConditionNursingClassList { pc }, new IHDActIndexTempList(), ref acts));
            Assert.Equal(1, Count("pats_in_hospital", "patient_condition = " + (int)IHDEnumPatientStatus.DANGER + " AND nursing_class = " + (int)IHDEnumNursingClass.FIRST_CLASS));
            // The change is logged in adt_log as StatusTransToComposite, with the time from
            // dtLogDateTime. The ward W1 comes from P8's pats_in_hospital row, since pc carries
            // none.
            Assert.Equal(1, Count("adt_log", "action = " + (int)IHDEnumPatStatusChg.StatusTransToComposite + " AND log_date_time = '2026-04-01' AND ward_code = 'W1'"));
            pc.ePatCondition = IHDEnumPatientStatus.NORMAL;
            Assert.Equal(0, c.DoctorSaveExecutedOrders(new IHDOrderList(), new IHDPatConditionNursingClassList { pc }, new IHDActIndexTempList(), ref acts));
            // Moving back to NORMAL logs StatusCompositeToDanger.
            Assert.Equal(1, Count("adt_log", "action = " + (int)IHDEnumPatStatusChg.StatusCompositeToDanger));
            pc.strPatientID = "PX";
            // A patient not in hospital faults with a message naming that patient id.
            Assert.Contains("PX病人不是在院病人", T.Fault(() => c.DoctorSaveExecutedOrders(new IHDOrderList(), new IHDPatConditionNursingClassList { pc }, new IHDActIndexTempList(), ref acts)));
        }

        [Fact]
        public void In_hospital_searches_labels_patrol_cards_and_meals()
        {
            ClearOrders();
            InHospital();
            // Gives D1 a name, which the label search returns.
            T.Sql("DELETE FROM dept_dict; INSERT INTO dept_dict (dept_code, dept_name) VALUES ('D1', '外科')");
            IOrderTreatService c = C();
            IHDDocOrder d = Doc(1, 1, "换药");
            d.strAdministration = "口服";
            d.dtStartDateTime = new DateTime(2026, 5, 1);
            IHDDocOrderList docs = new IHDDocOrderList { d, Doc(2, 1, "雾化") };
            c.InsertDoctorOrderList(ref docs);
            // Two ward orders: a MEAL order 1, and a STOP order 2 with doctor order 1's
            // administration and a start date one day later.
            IHDOrderAndCost meal = new IHDOrderAndCost { clsOrder = Ord(1, 1, "半流食"), clsListOrderCost = new IHDOrderCostList() };
            meal.clsOrder.eOrderClass = IHDEnumOrderClass.MEAL;
            IHDOrderAndCost stop = new IHDOrderAndCost { clsOrder = Ord(2, 1, "口服药"), clsListOrderCost = new IHDOrderCostList() };
            stop.clsOrder.eOrderStatus = IHDEnumOrderStatus.STOP;
            stop.clsOrder.strAdministration = "口服";
            stop.clsOrder.dtStartDateTime = new DateTime(2026, 5, 2);
            IHDOrderAndCostList orders = new IHDOrderAndCostList { meal, stop };
            c.InsertOrderList(ref orders);

            IHDDocOrderPatInfoList dp = new IHDDocOrderPatInfoList();
            IHDInHospitalDocOrderQry bedQry = new IHDInHospitalDocOrderQry { strWardCode = "W1", clsListBedNo = new IHDBedNoList { 3 } };
            // ToString prints the bed list on its own line, here 1.3 for the single bed 3.
            Assert.Contains(Environment.NewLine + "1.3" + Environment.NewLine, bedQry.ToString());
            // Finds both doctor orders of bed 3 in ward W1, with the patient name and bed label.
            // An unknown ward returns 1.
            Assert.Equal(0, c.SearchInHospitalDoctorOrderList(bedQry, ref dp));
            Assert.Equal(2, dp.Count);
            Assert.Equal("Zhang", dp[0].clsPatBasicInfo.strName);
            Assert.Equal("+3", dp[0].clsBedInfo.strBedLabel);
            Assert.Equal(1, c.SearchInHospitalDoctorOrderList(new IHDInHospitalDocOrderQry { strWardCode = "W9" }, ref dp));

            IHDInHospitalOrderList ho = new IHDInHospitalOrderList();
            // Filtering on STOP returns only order 2, joined with the patient name.
            Assert.Equal(0, c.SearchInHospitalOrderList(new IHDInHospitalOrderQry { strWardCode = "W1", clsListOrderStatus = new IHDOrderStatusList { IHDEnumOrderStatus.STOP } }, ref ho));
            Assert.Equal("口服药", Assert.Single(ho).strOrderText);
            Assert.Equal("Zhang", ho[0].strName);

            IHDExecuteOrderList eo = new IHDExecuteOrderList();
            // NEW_ORDER returns only the meal order, since order 2 is STOP.
            Assert.Equal(0, c.SearchExecuteOrderList(new IHDExecuteOrderQry { strWardCode = "W1", eLIstExecuteOrderType = new IHDExecuteOrderTypeList { IHDEnumExecuteOrderType.NEW_ORDER } }, ref eo));
            Assert.Equal("半流食", Assert.Single(eo).strOrderText);
            Assert.Equal("+3", eo[0].strBedLabel);

            // Labels are read from ward orders with the given administration. Order 2 is the only
            // match and carries D1's dept name.
            IHDOrderLabelQry lq = new IHDOrderLabelQry { strWardCode = "W1", listAdministration = new List<string> { "口服" }, bSearchByPrintFlag1 = true };
            IHDOrderLabelInfoList labels = new IHDOrderLabelInfoList();
            Assert.Equal(0, c.SearchOrderLabelList(lq, ref labels));
            Assert.Equal("外科", Assert.Single(labels).strDeptName);
            labels[0].strPrintFlag3 = "1";
            // Writes strPrintFlag3 back and reports success with 1.
            Assert.Equal(1, c.UpdateOrderPrintFlag3(labels));
            Assert.Equal(1, Count("orders", "order_no = 2 AND print_flag3 = '1'"));
            // A start date one day after order 2's start leaves no label, and the call returns 1.
            lq.bSearchByDate = true;
            lq.dtStartDate = new DateTime(2026, 5, 3);
            labels = new IHDOrderLabelInfoList();
            Assert.Equal(1, c.SearchOrderLabelList(lq, ref labels));

            IHDOrderLabelInfoList cards = new IHDOrderLabelInfoList();
            // Patrol cards come from doctor orders. Doctor order 1 matches the administration,
            // with bed 3.
            Assert.Equal(0, c.SearchPatrolCardList(new IHDOrderLabelQry { strWardCode = "W1", listAdministration = new List<string> { "口服" } }, ref cards));
            Assert.Equal("换药", Assert.Single(cards).strOrderText);
            Assert.Equal(3, cards[0].nBedNo);

            IHDNurseMealList meals = new IHDNurseMealList();
            // Meals list ward W1's MEAL order with its bed label. A null ward faults.
            Assert.Equal(0, c.GetAllPatientMeal("W1", ref meals));
            Assert.Equal("半流食", Assert.Single(meals).strOrderText);
            Assert.Equal("+3", meals[0].strBedLabel);
            Assert.Contains("strWardCode", T.Fault(() => c.GetAllPatientMeal(null, ref meals)));
        }

        [Fact]
        public void Group_orders_and_user_group_orders()
        {
            // Clears the three template tables. The Count probes below name title or order_text as
            // the column.
            T.Sql("DELETE FROM group_order_master; DELETE FROM group_order_items; DELETE FROM user_group_order");
            IOrderTreatService c = C();
            string strID = null;
            Assert.Equal(0, c.FetchNewGroupOrderID(ref strID));
            IHDGroupOrderItem i1 = new IHDGroupOrderItem { strGroupOrderID = strID, nItemNo = 1, nItemSubNo = 1, strOrderText = "换药", eOrderClass = IHDEnumOrderClass.TREATMENT };
            // Inserting the master with one item reports success with 1.
            Assert.Equal(1, c.InsertGroupOrder(new IHDGroupOrder { strGroupOrderID = strID, strTitle = "术后", strDeptCode = "D1" }, new IHDGroupOrderItemList { i1 }));
            IHDGroupOrderList groups = new IHDGroupOrderList();
            Assert.Equal(0, c.GetGroupOrderList("D1", ref groups));
            Assert.Equal("术后", Assert.Single(groups).strTitle);
            string strFound = null;
            // The id is found again by dept and title.
            Assert.Equal(0, c.GetGroupOrderID("D1", "术后", ref strFound));
            Assert.Equal(strID, strFound);

            IHDGroupOrderItem i2 = new IHDGroupOrderItem { strGroupOrderID = strID, nItemNo = 2, nItemSubNo = 1, strOrderText = "雾化" };
            // Updating title and items replaces the item list with i1 and i2, returned in item
            // order. i1 keeps its class.
            Assert.Equal(1, c.UpdateGroupOrder(strID, "术后一", new IHDGroupOrderItemList { i1, i2 }));
            IHDGroupOrderItemList items = new IHDGroupOrderItemList();
            Assert.Equal(0, c.GetGroupOrderItemList(strID, ref items));
            Assert.Equal(new[] { "换药", "雾化" }, items.ConvertAll(x => x.strOrderText));
            Assert.Equal(IHDEnumOrderClass.TREATMENT, items[0].eOrderClass);
            // With only i2 passed, i2 becomes the sole item, so the call replaces the items rather
            // than merging them.
            Assert.Equal(1, c.UpdateGroupOrderItem(strID, new IHDGroupOrderItemList { i2 }));
            Assert.Equal(1, c.UpdateGroupOrderTitle(strID, "术后二"));
            items = new IHDGroupOrderItemList();
            c.GetGroupOrderItemList(strID, ref items);
            Assert.Equal("雾化", Assert.Single(items).strOrderText);
            Assert.Equal(1, Count("group_order_master", "title = '术后二'", "title"));

            // Links u1 to the group. GetUserGroupOrderList returns 1 while listing that one group
            // under its latest title.
            Assert.Equal(0, c.AddUserGroupOrderList("u1", new List<string> { strID }));
            IHDGroupOrderList mine = new IHDGroupOrderList();
            Assert.Equal(1, c.GetUserGroupOrderList("u1", ref mine));
            Assert.Equal("术后二", Assert.Single(mine).strTitle);
            Assert.Equal(0, c.DeleteUserGroupOrderList("u1", new List<string> { strID }));
            mine = new IHDGroupOrderList();
            c.GetUserGroupOrderList("u1", ref mine);
            Assert.Empty(mine);
            // Deleting the group leaves dept D1 with none, so the list call returns 1.
            Assert.Equal(0, c.DeleteGroupOrder(strID));
            groups = new IHDGroupOrderList();
            Assert.Equal(1, c.GetGroupOrderList("D1", ref groups));
            // A null title faults.
            Assert.Contains("strTitle", T.Fault(() => c.GetGroupOrderID("D1", null, ref strFound)));

            // Personal order U1 for user u1, with one item.
            Assert.Equal(0, c.InsertUserOrder(new IHDUserOrder { strGroupOrderID = "U1", strTitle = "我的", strDBUser = "u1" }, new IHDGroupOrderItemList { new IHDGroupOrderItem { strGroupOrderID = "U1", nItemNo = 1, strOrderText = "换药" } }));
            IHDUserOrderList users = new IHDUserOrderList();
            Assert.Equal(0, c.GetUserOrderList("u1", ref users));
            Assert.Equal("我的", Assert.Single(users).strTitle);
            strFound = null;
            // The personal order is found by title and user.
            Assert.Equal(0, c.GetPersonalGroupOrderID("我的", "u1", ref strFound));
            Assert.Equal("U1", strFound);
            // Replaces the title and item text. U9 has no record, so updating it faults.
            Assert.Equal(0, c.UpdateUserOrder("U1", "我的二", new IHDGroupOrderItemList { new IHDGroupOrderItem { strGroupOrderID = "U1", nItemNo = 1, strOrderText = "雾化" } }));
            Assert.Equal(1, Count("group_order_items", "group_order_id = 'U1' AND order_text = '雾化'", "order_text"));
            Assert.Contains("找不到对应记录", T.Fault(() => c.UpdateUserOrder("U9", "x", new IHDGroupOrderItemList())));
            // Deleting U1 also removes its items.
            Assert.Equal(0, c.DeleteUserOrder("U1"));
            Assert.Equal(0, Count("group_order_items", "group_order_id = 'U1'", "order_text"));
        }

        [Fact]
        public void Save_doctor_order_list_and_add_medical_word()
        {
            ClearOrders();
            T.Sql("DELETE FROM medical_word_rec");
            IOrderTreatService c = C();
            IHDDocOrderList docs = new IHDDocOrderList { Doc(1, 1, "甲"), Doc(2, 1, "乙") };
            c.InsertDoctorOrderList(ref docs);
            T.Sql("INSERT INTO remind (remind_id, patient_id, visit_id, remind_index) VALUES (-1, 'P8', 1, 'S1')");
            IHDDocOrder upd = Doc(2, 1, "乙改");
            IHDActIndexInfoList acts = new IHDActIndexInfoList();
            // In one call, deletes order 1, updates order 2 and inserts order 3, with the act
            // entry naming reminder S1.
            Assert.Equal(0, c.SaveDoctorOrderList(new IHDDocOrderList { Doc(1, 1, null) }, new IHDDocOrderList { upd }, new IHDDocOrderList { Doc(3, 1, "丙") },
                new IHDActIndexTempList { new IHDActIndexTemp { strObjectId = "P8", nVisitID = 1, strQryIndex1 = "S1" } }, ref acts));
            IHDDocOrderList found = new IHDDocOrderList();
            c.SearchDoctorOrderList(new IHDDocOrderQry { strPatientID = "P8" }, ref found);
            // The remaining texts are those of updated order 2 and new order 3, and the S1
            // reminder is gone.
            Assert.Equal(new[] { "乙改", "丙" }, found.ConvertAll(x => x.strOrderText));
            Assert.Equal(0, Count("remind", "remind_index = 'S1'"));

            // Existing record number 4 for P8 visit 1.
            T.Sql("INSERT INTO medical_word_rec (patient_id, visit_id, rec_no) VALUES ('P8', 1, 4)");
            IHDDocOrder d = found[0];
            IHDMedicalWordRec w = new IHDMedicalWordRec { strPatientID = "P8", nVisitID = 1, strMedicalTitle = "病危通知" };
            // Adds a medical word record numbered after the highest existing one, 4 + 1 = 5. The
            // number is written into w, and as the string "5" into the doctor order's
            // strRelativeNO, and the order is marked Archived.
            Assert.Equal(0, c.UpdateDoctorOrderAddMedicalWord(ref d, ref w));
            Assert.Equal(5, w.nRecNo);
            Assert.Equal("5", d.strRelativeNO);
            Assert.Equal(1, Count("doctor_orders", "order_no = 2 AND relative_no = '5' AND order_perform_status = " + (int)IHDEnumOrderPerformStatus.Archived));
            IHDMedicalWordRecList words = new IHDMedicalWordRecList();
            // The record is found by title and has a record date, although w set none.
            Assert.Equal(0, c.GetMedicalWordRecList(new IHDMedicalWordRecQry { strPatientID = "P8", strTitle = "病危通知" }, ref words));
            Assert.Equal(5, Assert.Single(words).nRecNo);
            Assert.NotNull(words[0].dtRecDate);
            w = null;
            // A null record faults.
            Assert.Contains("clsMedicalWordRec不能为空", T.Fault(() => c.UpdateDoctorOrderAddMedicalWord(ref d, ref w)));
        }

        [Fact]
        public void Huanyao_records_and_inpatient_prescriptions()
        {
            T.Sql("DELETE FROM huanyao_rec; DELETE FROM inp_presc");
            IOrderTreatService c = C();
            IHDHuanyaoRec h = new IHDHuanyaoRec { strPatientId = "P8", nVisitId = 1, dtHuanyaoDate = new DateTime(2026, 6, 1), strDHY = "大换药", nTDFLAmount = 2 };
            IHDHuanyaoRec h2 = new IHDHuanyaoRec { strPatientId = "P8", nVisitId = 1, dtHuanyaoDate = new DateTime(2026, 6, 5) };
            // Two records, the second with no details. Success is reported with 1.
            Assert.Equal(1, c.InsertHuanyaoRec(new IHDHuanyaoRecList { h, h2 }));
            // The end date lies between the two records' dates, so only the first record matches.
            IHDHuanyaoRecQry q = new IHDHuanyaoRecQry { strPatientId = "P8", dtHuanyaoDateEnd = new DateTime(2026, 6, 2) };
            IHDHuanyaoRecList list = new IHDHuanyaoRecList();
            Assert.Equal(0, c.GetHuanyaoRec(q, ref list));
            Assert.Equal("大换药", Assert.Single(list).strDHY);
            Assert.Equal(2, list[0].nTDFLAmount);
            int n = 0;
            // Without dates, both records count.
            Assert.Equal(0, c.GetHuanyaoRecCount(new IHDHuanyaoRecQry { strPatientId = "P8" }, ref n));
            Assert.Equal(2, n);
            // Deleting with the same query removes the first record, and counting with it then
            // returns 1.
            Assert.Equal(0, c.DeleteHuanyaoRec(q));
            Assert.Equal(1, c.GetHuanyaoRecCount(q, ref n));
            // An empty query faults on strPatientId.
            Assert.Contains("strPatientId", T.Fault(() => c.GetHuanyaoRecCount(new IHDHuanyaoRecQry(), ref n)));

            IHDInpPresc p1 = new IHDInpPresc { strPatientId = "P8", nVisitId = 1, nPrescNo = 1, nItemNo = 1, strDrugCode = "A1", dAmount = 2 };
            IHDInpPresc p2 = new IHDInpPresc { strPatientId = "P8", nVisitId = 1, nPrescNo = 1, nItemNo = 2, strDrugCode = "A2" };
            // SaveInpPresc takes lists to delete, to insert and to update, in that order. Here
            // both items are inserted.
            Assert.Equal(0, c.SaveInpPresc(new IHDInpPrescList(), new IHDInpPrescList { p1, p2 }, new IHDInpPrescList()));
            p1.dAmount = 3;
            // Deletes item 2 and updates item 1's amount to 3.
            Assert.Equal(0, c.SaveInpPresc(new IHDInpPrescList { p2 }, new IHDInpPrescList(), new IHDInpPrescList { p1 }));
            IHDInpPrescList presc = new IHDInpPrescList();
            Assert.Equal(0, c.GetInpPresc("P8", 1, ref presc));
            Assert.Equal(3, Assert.Single(presc).dAmount);
            p2.nItemNo = null;
            // A delete entry without an item number faults.
            Assert.Contains("clsInpPresc_Delete.nItemNo不能为空", T.Fault(() => c.SaveInpPresc(new IHDInpPrescList { p2 }, new IHDInpPrescList(), new IHDInpPrescList())));
        }

        [Fact]
        public void Order_sheet_images_reminder_records_schedules_and_insurance()
        {
            ClearOrders();
            Prices();
            T.Sql("DELETE FROM order_sheet_image; DELETE FROM pat_reminder_rec; DELETE FROM insurance_vs_item");
            IOrderTreatService c = C();
            IHDOrderAndCostList orders = new IHDOrderAndCostList { new IHDOrderAndCost { clsOrder = Ord(1, 1, "换药"), clsListOrderCost = new IHDOrderCostList() } };
            c.InsertOrderList(ref orders);
            IHDOrderSheetImage l1 = new IHDOrderSheetImage { strPatientId = "P8", nVisitID = 1, eOrderSheetType = IHDEnumOrderSheetType.REPEAT_ORDER, nPageNo = 1, nLineNo = 1, nOrderNo = 1, nOrderSubNo = 1 };
            IHDOrderSheetImage l2 = new IHDOrderSheetImage { strPatientId = "P8", nVisitID = 1, eOrderSheetType = IHDEnumOrderSheetType.REPEAT_ORDER, nPageNo = 2, nLineNo = 1, nOrderNo = 9, nOrderSubNo = 1 };
            Assert.Equal(0, c.InsertOrderSheetImage(new IHDOrderSheetImageList { l1, l2 }));
            IHDOrderSheetImageQry q = new IHDOrderSheetImageQry { strPatientId = "P8", nVisitID = 1, nPageNo = 2 };
            Assert.Equal(0, c.SaveOrdersSheetImage(q, new IHDOrderSheetImageList { l2, new IHDOrderSheetImage { strPatientId = "P8", nVisitID = 1, nPageNo = 2, nLineNo = 2 } }));
            IHDOrderSheetImageList lines = new IHDOrderSheetImageList();
            Assert.Equal(0, c.SearchOrderSheetImage(q, ref lines));
            Assert.Equal(new int?[] { 1, 2 }, lines.ConvertAll(x => x.nLineNo));
            IHDOrderSheetImageDataList data = new IHDOrderSheetImageDataList();
            // The image data joins page 1's line with order 1 from orders.
            Assert.Equal(0, c.SearchOrderSheetImageData(new IHDOrderSheetImageDataQry { strPatientId = "P8", nListPageNo = new List<int> { 1 } }, ref data));
            Assert.Equal("换药", Assert.Single(data).clsOrder.strOrderText);
            // Deleting page 2 leaves nothing for it, and the search returns 1.
            Assert.Equal(0, c.DeleteOrdersSheetImage(q));
            lines = new IHDOrderSheetImageList();
            Assert.Equal(1, c.SearchOrderSheetImage(q, ref lines));

            IHDReminderRec r1 = new IHDReminderRec { strPatientID = "P8", nVisitID = 1, nItemNo = 1, strContext = "复查" };
            // An older P8 record (item 9) and another patient's record.
            T.Sql("INSERT INTO pat_reminder_rec (patient_id, visit_id, item_no, context) VALUES ('P8', 1, 9, '旧'), ('P9', 2, 1, '他人')");
            // After saving P8's list, only the new record is found for P8, so item 9 did not
            // survive. A null visit in the search is allowed.
            Assert.Equal(0, c.SaveReminderRec("P8", 1, new IHDReminderRecList { r1 }));
            IHDReminderRecList recs = new IHDReminderRecList();
            Assert.Equal(0, c.SearchReminderRec("P8", null, ref recs));
            Assert.Equal("复查", Assert.Single(recs).strContext);
            Assert.Contains("strPatientID", T.Fault(() => c.SearchReminderRec(null, null, ref recs)));

            string strSchedule = null;
            // bid gives 08,16. GetDefautSchedule1 returns 08,16 for the first administration tried
            // and 0 for the second. GetScheduleDefaut returns 1 for bid, and a null administration
            // faults.
            Assert.Equal(0, c.GetDefautSchedule("bid", ref strSchedule));
            Assert.Equal("08,16", strSchedule);
            Assert.Equal(0, c.GetDefautSchedule1("bid", "口服", ref strSchedule));
            Assert.Equal("08,16", strSchedule);
            Assert.Equal(0, c.GetDefautSchedule1("bid", "静滴", ref strSchedule));
            Assert.Equal(1, c.GetScheduleDefaut("bid", ref strSchedule));
            Assert.Contains("strAdministration", T.Fault(() => c.GetDefautSchedule1("bid", null, ref strSchedule)));

            // Insurance mapping for charge item C1 of class E under one charge type.
            T.Sql("INSERT INTO insurance_vs_item (item_class, item_code, charge_type, insure_code, insure_name, fee_grade, fee_ratio) VALUES ('E', 'C1', '医保', 'Y1', '换药', '甲', '0.1')");
            IHDInsuranceResult ins = new IHDInsuranceResult();
            // Looked up by item class, code and charge type. The insure code and fee grade come
            // back.
            Assert.Equal(0, c.SearchInsuranceInfo(new IHDInsuranceQuery { strItemClass = "E", strItemCode = "C1", strChargeType = "医保" }, ref ins));
            Assert.Equal("Y1", ins.strInsureCode);
            Assert.Equal("甲", ins.strFeeGrade);
            // A missing item code faults.
            Assert.Contains("strItemCode", T.Fault(() => c.SearchInsuranceInfo(new IHDInsuranceQuery { strItemClass = "E" }, ref ins)));
        }

        [Fact]
        public void Drug_orders_are_priced_in_whole_packs_of_their_dose()
        {
            ClearOrders();
            Prices();
            T.Sql("DELETE FROM dosage_units_dict; DELETE FROM drug_dict; DELETE FROM drug_stock");
            // g is the base unit with ratio 1, and mg converts at 0.001.
            T.Sql("INSERT INTO dosage_units_dict (serial_no, dosage_units, conversion_ratio, base_unit) VALUES (1, 'g', 1, 'g'), (2, 'mg', 0.001, 'g')");
            T.Sql("INSERT INTO clinic_item_name_dict (clinic_item_class, item_code, item_name) VALUES (65, 'M1', '阿莫西林')");
            T.Sql("INSERT INTO clinic_vs_charge (clinic_item_class, clinic_item_code, charge_item_no, charge_item_class, charge_item_code, charge_item_spec, units, amount) VALUES (65, 'M1', 1, 65, 'A1', '0.25g', '粒', 1)");
            // One pack of A1 holds 250 mg.
            T.Sql("INSERT INTO drug_dict (drug_code, drug_name, drug_spec, units, dose_units, dose_per_unit) VALUES ('A1', '阿莫西林', '0.25g', '粒', 'mg', 250)");
            IHDDocOrder d = Doc(1, 1, "阿莫西林");
            d.eOrderClass = IHDEnumOrderClass.MEDICAL;
            d.strOrderCode = "A1";
            // 0.6 g against 250 mg per pack: 250 mg is 0.25 g, and 0.6 / 0.25 = 2.4, rounded up to
            // 3 whole packs.
            d.dDosage = 0.6;
            d.strDosageUnits = "g";
            IHDDocOrder own = Doc(2, 1, "阿莫西林");
            own.eOrderClass = IHDEnumOrderClass.MEDICAL;
            // The second order has nDrugBillingAttr 1. It ends up with no costs and billing
            // attribute 3.
            own.nDrugBillingAttr = 1;
            IHDOrderAndCostList result = new IHDOrderAndCostList();
            Assert.Equal(0, C().InsertOrderAndCostList(new IHDDocOrderPatInfoList { Info(d), Info(own) }, null, ref result));
            // Three packs, in the units from clinic_vs_charge and of class MEDICAL, and the order
            // counts as priced (0).
            Assert.Equal(3, Assert.Single(result[0].clsListOrderCost).dAmount);
            Assert.Equal("粒", result[0].clsListOrderCost[0].strUnits);
            Assert.Equal(IHDEnumChargeItemClass.MEDICAL, result[0].clsListOrderCost[0].eChargeItemClass);
            Assert.Equal(0, result[0].clsOrder.nBillingAttr);
            Assert.Empty(result[1].clsListOrderCost);
            Assert.Equal(3, result[1].clsOrder.nBillingAttr);

            ClearOrders();
            IHDDocOrderList docs = new IHDDocOrderList { d };
            C().InsertDoctorOrderList(ref docs);
            IHDDocOrderPatInfoList news = new IHDDocOrderPatInfoList { Info(d) };
            IHDDocOrderPatInfoList stops = null;
            IHDActIndexInfoList acts = new IHDActIndexInfoList();
            // Transcription prices the same drug order the same way, writing amount 3 with spec
            // and units to orders_costs.
            Assert.Equal(0, C().TranscribeDocOrders(ref news, ref stops, "W1", new IHDActIndexTempList(), ref acts));
            Assert.Equal(1, Count("orders_costs", "order_no = 1 AND amount = 3 AND item_spec = '0.25g' AND units = '粒'"));
            // With a dosage unit absent from dosage_units_dict, the order is saved with billing
            // attribute 2.
            d.strDosageUnits = "片";
            ClearOrders();
            Assert.Equal(0, C().InsertOrderAndCostList(new IHDDocOrderPatInfoList { Info(d) }, null, ref result));
            Assert.Equal(1, Count("orders", "billing_attr = 2"));
        }
    }
}
