/*
 * Tests the drug service against seeded database tables, checking return codes, ref outputs and
 * the rows the service writes. Each test empties and fills the tables it reads, calls the service
 * through the interface from Drug or through a raw call, and compares results with numbers traced
 * from the seed rows. ClearDrugs supplies the stock, dictionary and department rows that most
 * tests start from. Failing calls are checked by their text, which names the bad field or the
 * missing row.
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
    /// Both test classes here read and rewrite the same tables, and xUnit runs the tests of one
    /// collection one after another, so no test changes another's seeded rows while it runs.
    /// </summary>
    [Collection("host")]
    public class DrugTests
    {
        /// <summary>
        /// Fixed day used as each dispense record's time and as the start date of the dispense-list
        /// query, so the record from Rec falls in range.
        /// </summary>
        private static readonly DateTime DAY = new DateTime(2026, 3, 2);

        private static IDrugService Drug()
        {
            return T.Client<IDrugService>(typeof(DrugService));
        }

        /// <summary>
        /// Wipes every table the drug tests touch, patient, order and dispense tables included,
        /// before seeding, so rows left by an earlier test can't change counts or sums.
        /// </summary>
        private static void ClearDrugs()
        {
            T.Sql("DELETE FROM drug_stock; DELETE FROM drug_dict; DELETE FROM drug_info; DELETE FROM price_list; DELETE FROM charge_price_schedule;"
                + " DELETE FROM dept_dict; DELETE FROM drug_dispense_rec; DELETE FROM pat_visit; DELETE FROM pat_master_index; DELETE FROM orders;"
                + " DELETE FROM pats_in_hospital; DELETE FROM inp_charge_item_temp; DELETE FROM drug_dispense_req; DELETE FROM care_perform_dept_dict");
            // S1 and S2 are the storages of the stock rows below and W1 the ordering department;
            // these names feed the department-name checks.
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name) VALUES ('S1', '西药房'), ('S2', '住院药房'), ('W1', '内科')");
            // S1 holds D1 in two batches, B1 (5, expiring 2027-01-01) and B2 (3, expiring
            // 2026-06-01), so S1 sums to 8 and B2 expires first; S2 holds one batch B3 of 7 with
            // no expiry. Spec 10mg followed by firm F1 gives the key 10mgF1 used by the queries.
            T.Sql("INSERT INTO drug_stock (storage, drug_code, drug_spec, units, batch_no, expire_date, firm_id, quantity, package_spec, package_units,"
                + " upper_level) VALUES ('S1', 'D1', '10mg', 'p', 'B1', '2027-01-01', 'F1', 5, '10mg*20', 'box', 50),"
                + " ('S1', 'D1', '10mg', 'p', 'B2', '2026-06-01', 'F1', 3, '10mg*20', 'box', 50), ('S2', 'D1', '10mg', 'p', 'B3', NULL, 'F1', 7, '10mg*20', 'box', 0)");
            // D1 has two specs, 10mg and 10mg*2, whose doses 10 and 20 let the spec and dose
            // checks tell them apart; D2's name doesn't contain the search text used below.
            T.Sql("INSERT INTO drug_dict (drug_code, drug_name, drug_spec, units, dose_per_unit, dose_units, drug_indicator, administration) VALUES"
                + " ('D1', 'Aspirin', '10mg', 'p', 10, 'mg', 1, 'po'), ('D1', 'Aspirin', '10mg*2', 'p', 20, 'mg', 1, 'po'),"
                + " ('D2', 'Bisoprolol', '5mg', 'p', 5, 'mg', 1, 'po')");
        }

        [Fact]
        public void Drug_stock_summed_per_storage_details_per_batch_expiry_and_quantity_update()
        {
            ClearDrugs();
            IDrugService c = Drug();

            var stock = new IHDDrugStockInfoList();
            var q = new IHDDrugStockQry { strListStorage = new List<string> { "S1", "S2" }, strDrugCode = "D1" };
            Assert.Equal(0, c.SearchDrugStock(q, ref stock));
            // Quantities are summed per storage for the code: S1 is 5 + 3 = 8, S2 is 7.
            Assert.Equal(new[] { "S1 8", "S2 7" }, stock.ConvertAll(s => s.strStorage + " " + s.dQuantity));
            stock = new IHDDrugStockInfoList();

            Assert.Equal(0, c.SearchDrugStockDetail(new IHDDrugStockQry { strStorage = "S1", strDrugSpecAndFirmID = "10mgF1" }, ref stock));
            // Detail is one row per batch, ordered by expiry, so B2 (2026-06-01) comes before B1
            // (2027-01-01).
            Assert.Equal(new[] { "B2", "B1" }, stock.ConvertAll(s => s.strBathchNo));

            var exp = new IHDDrugStockExpInfoList();
            Assert.Equal(0, c.SearchDrugStockExp(new DrugStockExpQry { strDrugCode = "D1" }, ref exp));
            // Batch B3, whose expiry is NULL, is not among the results.
            Assert.Equal(new[] { "B2", "B1" }, exp.ConvertAll(s => s.strBathchNo));
            // The name comes from the dictionary row and the upper level 50 from the stock row.
            Assert.Equal("Aspirin", exp[0].strDrugName);
            Assert.Equal(50, exp[0].nUpperLevel);

            // The quantity comes off once: first from the batch that expires first.
            Assert.Equal(0, c.UpdateDrugStockQuanty("D1", "10mgF1", "S1", 4));
            stock = new IHDDrugStockInfoList();
            c.SearchDrugStockDetail(new IHDDrugStockQry { strStorage = "S1" }, ref stock);
            // Taking 4 from S1 empties B2 (3) and takes the remaining 1 from B1, leaving 5 - 1 =
            // 4; the emptied batch is still listed with quantity 0, and a query with only a
            // storage finds both batches.
            Assert.Equal(new[] { "B2 0", "B1 4" }, stock.ConvertAll(s => s.strBathchNo + " " + s.dQuantity));
            // A null storage is refused with a message naming strStorage.
            Assert.Contains("strStorage", T.Fault(() => c.UpdateDrugStockQuanty("D1", "10mgF1", null, 2)));
        }

        [Fact]
        public void Drug_dictionary_info_mixed_info_doses_and_prices()
        {
            ClearDrugs();
            T.Sql("INSERT INTO drug_info (drug_code, drug_name, indication) VALUES ('D1', 'Aspirin', 'pain')");
            // The price row's spec is the package spec 10mg*20 followed by firm F1, at 12 per box.
            T.Sql("INSERT INTO price_list (item_class, item_code, item_name, item_spec, units, price, start_date, amount_per_package) VALUES"
                + " ('A', 'D1', 'Aspirin', '10mg*20F1', 'box', 12, '2020-01-01', 20)");
            // Two charge types: the 医保 row (1, 2) turns 12 into 6 below, and the 自费 row (1, 1)
            // leaves 12 unchanged.
            T.Sql("INSERT INTO charge_price_schedule VALUES ('医保', 1, 2), ('自费', 1, 1)");
            IDrugService c = Drug();

            var dict = new IHDDrugDictList();
            Assert.Equal(0, c.GetDrugDict(new IHDDrugDictQry { strDrugName = "spir" }, ref dict));
            // The name filter matches text inside the name, so spir finds both Aspirin specs but
            // not Bisoprolol.
            Assert.Equal(new[] { "10mg", "10mg*2" }, dict.ConvertAll(d => d.strDrugSpec));

            var doses = new List<string>();
            Assert.Equal(0, c.GetDrugDose("D1", ref doses));
            // Each dose joins dose_per_unit and dose_units of one D1 spec: 10 with mg, and 20 with
            // mg.
            Assert.Equal(new[] { "10mg", "20mg" }, doses);
            // An empty code is refused with a message naming strDrugCode.
            Assert.Contains("strDrugCode", T.Fault(() => c.GetDrugDose("", ref doses)));

            var info = new IHDDrugInfo();
            Assert.Equal(0, c.GetDrugInfo("D1", ref info));
            Assert.Equal("pain", info.strIndication);

            // The longest dictionary spec that starts the "spec+firm" string wins.
            Dictionary<string, string> r = Soap.Call(typeof(DrugService), "IDrugService", "GetDrugDictByDrugCodeAndFirmID",
                "<strDrugCode>D1</strDrugCode><strDrugSpecAndFirmID>10mg*2F1</strDrugSpecAndFirmID>");
            Assert.Equal("0", r["GetDrugDictByDrugCodeAndFirmIDResult"]);
            // Both 10mg and 10mg*2 start 10mg*2F1, so 10mg*2 is picked and its dose 20 comes back.
            // The answer is keyed by element name, with the return value under the Result key and
            // each ref parameter under its own name.
            Assert.Equal(new[] { "p", "mg", "20" }, new[] { r["strUnits"], r["strDoseUnits"], r["dDosePerUnits"] });
            string strUnits = null, strDoseUnits = null;
            double? dDose = null;
            // No D1 spec starts 5mgF1 (5mg belongs to D2), so the call returns 1.
            Assert.Equal(1, c.GetDrugDictByDrugCodeAndFirmID("D1", "5mgF1", ref strUnits, ref strDoseUnits, ref dDose));

            var mixed = new IHDDrugMixedInfoList();
            Assert.Equal(0, c.GetDrugMixedInfo(new IHDDrugInfoQry { strDrugCode = "D1", strStorage = "S1" }, ref mixed));
            // One row for D1 in S1: retail price 12 from price_list, quantity 8 summed over both
            // S1 batches, and the storage's department name.
            IHDDrugMixedInfo m = Assert.Single(mixed);
            Assert.Equal(12, m.dRetailPrice);
            Assert.Equal(8, m.dQuantity);
            Assert.Equal("西药房", m.strDeptName);

            var prices = new IHDDoctorDrugInfoList();
            Assert.Equal(0, c.GetDrugInformationByDrugCode("D1", ref prices));
            // One price per charge schedule row: 12 becomes 6 for 医保 and stays 12 for 自费.
            Assert.Equal(new[] { "医保6", "自费12" }, prices.ConvertAll(p => p.strChargeType + p.dRetailPrice));
        }

        /// <summary>
        /// Builds a dispense record of the given amount of D1 (10mg*20 box from F1) for visit 1,
        /// order 1/1, dispensed from S1 for department W1 on DAY. Its spec plus firm, 10mg*20F1,
        /// matches the seeded price_list rows.
        /// </summary>
        private static IHDDrugDispenseRec Rec(string strPid, int nAmount)
        {
            return new IHDDrugDispenseRec
            {
                strPatientId = strPid, nVisitID = 1, nOrderNo = 1, nOrderSubNo = 1, strDrugCode = "D1", strDrugName = "Aspirin", strDrugSpec = "10mg*20",
                strFirmId = "F1", strDrugUnits = "box", nDispensaryAmount = nAmount, strDispensary = "S1", strOrderedby = "W1", dtDispensaryDatetime = DAY
            };
        }

        [Fact]
        public void Dispense_records_are_priced_inserted_and_searched()
        {
            ClearDrugs();
            // Patient P5's visit 1 is under 医保, whose schedule row (1, 2) halves the charges.
            T.Sql("INSERT INTO pat_visit (patient_id, visit_id, charge_type) VALUES ('P5', 1, '医保'); INSERT INTO pat_master_index (patient_id, name) VALUES ('P5', 'Zhang')");
            T.Sql("INSERT INTO charge_price_schedule VALUES ('医保', 1, 2)");
            T.Sql("INSERT INTO price_list (item_class, item_code, item_name, item_spec, units, price, start_date) VALUES ('A', 'D1', 'Aspirin', '10mg*20F1', 'box', 12, '2020-01-01')");
            // Order 1/1 is a repeat order, which the dispense list reports through
            // eRepeatIndicator.
            T.Sql("INSERT INTO orders (patient_id, visit_id, order_no, order_sub_no, repeat_indicator) VALUES ('P5', 1, 1, 1, 1)");
            IDrugService c = Drug();

            Assert.Equal(0, c.InsertDrugDispenseRec(Rec("P5", 3)));
            var recs = new IHDDrugDispenseRecList();
            Assert.Equal(0, c.SearchDrugDispenseRec(new IHDDrugDispenseQry { strPatientID = "P5", nVisitID = 1 }, ref recs));
            // Costs are amount times price, 3 × 12 = 36, and charges apply the 医保 schedule, 36 / 2
            // = 18.
            Assert.Equal(36, Assert.Single(recs).dCosts);
            Assert.Equal(18, recs[0].dCharges);
            // Visit 2 has no pat_visit row, so the insert is refused with a message naming patient
            // P5 and visit 2.
            Assert.Contains("P5病人2次就诊信息不存在", T.Fault(() => { IHDDrugDispenseRec r = Rec("P5", 1); r.nVisitID = 2; c.InsertDrugDispenseRec(r); }));

            var list = new IHDDrugDispenseList();
            Assert.Equal(0, c.SearchDrugDispenseListByPID(new IHDDrugDispenseQuery { strPatientID = "P5", dtStartDate = DAY }, ref list));
            // The patient name is taken from pat_master_index.
            Assert.Equal("Zhang", Assert.Single(list).strPatientName);
            Assert.Equal(IHDEnumOrderRepeatIndicator.REPEAT_ORDER, list[0].eRepeatIndicator);
            // A query without a patient ID is refused, and the message names that field.
            Assert.Contains("clsDrugDispenseQry.strPatientID", T.Fault(() => c.SearchDrugDispenseListByPID(new IHDDrugDispenseQuery(), ref list)));
            list = new IHDDrugDispenseList();
            Assert.Equal(0, c.SearchDrugDispenseListByDept(new IHDDrugDispenseQuery { strOrderByDeptCode = "W1", strDrugName = "spir" }, ref list));
            // Only the amount-3 record exists, since the visit-2 insert was refused; department W1
            // and the text spir both match it.
            Assert.Equal(3, Assert.Single(list).nDispensaryAmount);
        }

        [Fact]
        public void Save_dispense_writes_charges_stock_records_and_orders_together()
        {
            ClearDrugs();
            // Visit 1 is 自费 and no schedule rows are seeded, so charges equal costs.
            T.Sql("INSERT INTO pat_visit (patient_id, visit_id, charge_type) VALUES ('P5', 1, '自费')");
            T.Sql("INSERT INTO price_list (item_class, item_code, item_name, item_spec, units, price, start_date) VALUES ('A', 'D1', 'Aspirin', '10mg*20F1', 'box', 12, '2020-01-01')");
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, dept_code) VALUES ('P5', 1, 'W1')");
            T.Sql("INSERT INTO pat_master_index (patient_id, name) VALUES ('P5', 'Zhang'); INSERT INTO care_perform_dept_dict VALUES ('W1')");
            // This existing order row is overwritten by the new order passed below.
            T.Sql("INSERT INTO orders (patient_id, visit_id, order_no, order_sub_no, order_text) VALUES ('P5', 1, 1, 1, 'old')");
            IDrugService c = Drug();

            var charges = new IHDInpChargeItemTempList();
            charges.Add(new IHDInpChargeItemTemp { strPatientId = "P5", nVisitId = 1, eChargeItemClass = IHDEnumChargeItemClass.Drug, strItemCode = "D1" });
            var quanty = new IHDDrugStockQuantyList();
            // Takes 4 from S2's single batch B3 of 7.
            quanty.Add(new IHDDrugStockQuanty { strDrugCode = "D1", strDrugSpecandFirmId = "10mgF1", strStorage = "S2", dQuanty = 4 });
            var recs = new IHDDrugDispenseRecList();
            recs.Add(Rec("P5", 2));
            recs.Add(Rec("P5", 1));
            var orders = new IHDOrderList();
            orders.Add(new IHDOrder { strPatientID = "P5", nVisitID = 1, nOrderNo = 1, nOrderSubNo = 1, strOrderText = "new", eOrderStatus = IHDEnumOrderStatus.Aduited,
                strOrderTypeName = "西药", strHospitalID = "H1", strOrderPerformStatus = "1", nQueryOrderNo = 3, nQueryOrderSubNo = 2 });
            Assert.Equal(0, c.SaveDrugDispence(charges, quanty, recs, orders));
            // Setting a column to itself changes no data, so these statements only check, by the
            // count asserted, how many rows fit their WHERE. Here that is the drug charge item
            // stored with class A and a serial number.
            Assert.Equal(1, T.Sql("UPDATE inp_charge_item_temp SET item_class = item_class WHERE item_class = 'A' AND serial_no IS NOT NULL"));
            // S2 went from 7 to 7 - 4 = 3.
            Assert.Equal(1, T.Sql("UPDATE drug_stock SET quantity = quantity WHERE storage = 'S2' AND quantity = 3"));
            // The amount-2 record costs 2 × 12 = 24, and with no schedule its charges are 24 too.
            Assert.Equal(1, T.Sql("UPDATE drug_dispense_rec SET costs = costs WHERE dispensary_amount = 2 AND costs = 24 AND charges = 24"));
            // The order row now carries each field of the new order, status included.
            Assert.Equal(1, T.Sql("UPDATE orders SET order_status = order_status WHERE order_text = 'new' AND order_status = @p0 AND order_type_name = '西药'"
                + " AND hospital_id = 'H1' AND order_perform_status = '1' AND query_order_no = 3 AND query_order_sub_no = 2", (int)IHDEnumOrderStatus.Aduited));
            // No row keeps the old text, so order 1/1 was overwritten rather than kept beside a
            // new row.
            Assert.Equal(0, T.Sql("UPDATE orders SET order_text = order_text WHERE order_text = 'old'"));

            // A missing stock row or a null quantity undoes everything.
            quanty[0].strStorage = "S9";
            // The refusal names the drug code, the spec-plus-firm key and the storage of the stock
            // row that isn't there.
            Assert.Contains("药品代码:D1,药品规格厂家:10mgF1,库存单位:S9", T.Fault(() => c.SaveDrugDispence(charges, quanty, recs, orders)));
            quanty[0].dQuanty = null;
            // A null quantity is refused by field name.
            Assert.Contains("clsDrugStockQuanty.dQuanty不允许为NULL", T.Fault(() => c.SaveDrugDispence(charges, quanty, recs, orders)));
            Assert.Equal(1, T.Sql("UPDATE inp_charge_item_temp SET item_class = item_class"));
            // Counts are still the 1 charge item and 2 records of the first save, so neither
            // refused save left rows behind.
            Assert.Equal(2, T.Sql("UPDATE drug_dispense_rec SET costs = costs"));
        }

        [Fact]
        public void Dispense_summary_of_a_ward_rebuilds_from_executing_drug_orders()
        {
            ClearDrugs();
            // Only P5 lies in ward W1; P6's matching drug order belongs to ward W2.
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code) VALUES ('P5', 1, 'W1'), ('P6', 1, 'W2')");
            // Of P5's orders only order 1 is an executing medical order (D1): order 2 is a
            // treatment and order 3 is stopped.
            T.Sql("INSERT INTO orders (patient_id, visit_id, order_no, order_sub_no, order_class, order_status, order_code, dosage) VALUES"
                + " ('P5', 1, 1, 1, @p0, @p1, 'D1', 10), ('P5', 1, 2, 1, @p2, @p1, 'T1', 1), ('P5', 1, 3, 1, @p0, @p3, 'D2', 5), ('P6', 1, 1, 1, @p0, @p1, 'D1', 10)",
                (int)IHDEnumOrderClass.MEDICAL, (int)IHDEnumOrderStatus.EXECUTE, (int)IHDEnumOrderClass.TREATMENT, (int)IHDEnumOrderStatus.STOP);
            // Stale summary rows for W1 and for W3, a ward with no patients.
            T.Sql("INSERT INTO drug_dispense_req (ward_code, drug_code) VALUES ('W1', 'OLD'), ('W3', 'OLD')");
            IDrugService c = Drug();

            Assert.Equal(0, c.DrugDispence("W1", "S2"));
            // W1's summary is rebuilt as one row for storage S2 with a request time set.
            Assert.Equal(1, T.Sql("UPDATE drug_dispense_req SET drug_code = drug_code WHERE ward_code = 'W1' AND dispensary = 'S2' AND req_date_time IS NOT NULL"));
            // No other drug code remains for W1: the OLD row is gone, and T1 and D2 were left out.
            Assert.Equal(0, T.Sql("UPDATE drug_dispense_req SET drug_code = drug_code WHERE ward_code = 'W1' AND drug_code <> 'D1'"));
            // Nothing to dispense: the old summary stays.
            Assert.Equal(1, c.DrugDispence("W3", "S2"));
            Assert.Equal(1, T.Sql("UPDATE drug_dispense_req SET drug_code = drug_code WHERE ward_code = 'W3'"));
        }

        [Fact]
        public void Dept_and_doctor_drug_proportions()
        {
            // Cleared here because ClearDrugs doesn't touch inp_bill_detail.
            T.Sql("DELETE FROM inp_bill_detail");
            // W1 has three January 2026 rows (A 30/20, B 10/10, E 60/50); the 2025 row lies before
            // dtFrom, which the sums below confirm.
            T.Sql("INSERT INTO inp_bill_detail (item_class, ordered_by, doctor, costs, charges, billing_date_time) VALUES ('A', 'W1', 'Li', 30, 20, '2026-01-05'),"
                + " ('B', 'W1', 'Li', 10, 10, '2026-01-06'), ('E', 'W1', 'Wang', 60, 50, '2026-01-06'), ('A', 'W2', 'Zhao', 5, 5, '2026-01-06'),"
                + " ('A', 'W1', 'Li', 99, 99, '2025-01-06')");
            IDrugService c = Drug();
            DateTime dtFrom = new DateTime(2026, 1, 1), dtTo = new DateTime(2026, 2, 1);

            var depts = new IHDDeptDrugProportionList();
            Assert.Equal(0, c.SearchDeptDrugProportion(new IHDDeptDrugProportionQry { strDepts = new[] { "W1", "W2" }, dtFrom = dtFrom, dtTo = dtTo }, ref depts));
            Assert.Equal(new[] { "W1", "W2" }, depts.ConvertAll(d => d.strDeptCode));
            // Drug cost sums costs of classes A and B, 30 + 10 = 40; with the 2025 row it would be
            // 139.
            Assert.Equal(40, depts[0].dDrugCost);
            // Total cost is 30 + 10 + 60 = 100.
            Assert.Equal(100, depts[0].dCost);
            // dCostJM sums charges instead: 20 + 10 + 50 = 80.
            Assert.Equal(80, depts[0].dCostJM);
            // A null department list is refused by field name.
            Assert.Contains("strDepts", T.Fault(() => c.SearchDeptDrugProportion(new IHDDeptDrugProportionQry { strDepts = null }, ref depts)));

            var docs = new IHDDoctorDrugProportionList();
            Assert.Equal(0, c.SearchDoctorDrugProportion(new IHDDoctorDrugProportionQry { strDeptCode = "W1", dtFrom = dtFrom, dtTo = dtTo }, ref docs));
            Assert.Equal(new[] { "Li", "Wang" }, docs.ConvertAll(d => d.strDoctorName));
            // Within W1 only, so Zhao of W2 is absent; Wang's single row is class E costing 60.
            Assert.Equal(60, docs[1].dCosts);
        }

        [Fact]
        public void Pharmacological_incompatibility_of_sorted_adjacent_runs()
        {
            // One incompatible set: codes D2 and D3, each followed by a semicolon.
            T.Sql("DELETE FROM drug_incompatibility; INSERT INTO drug_incompatibility VALUES ('D2;D3;')");
            IDrugService c = Drug();
            var drugs = new IHDDrugDictList();
            drugs.Add(new IHDDrugDict { strDrugCode = "D3", strDrugName = "N3" });
            drugs.Add(new IHDDrugDict { strDrugCode = "D1", strDrugName = "N1" });
            drugs.Add(new IHDDrugDict { strDrugCode = "D2", strDrugName = "N2" });
            string strNames = "none";
            Assert.True(c.IsPharmacologicalIncompatibility(drugs, ref strNames));
            // D3, D1, D2 are compared in code order D1, D2, D3, so the run D2;D3; matches the
            // table row, and the names come back in that order, N2;N3;, not in input order.
            Assert.Equal("N2;N3;", strNames);
            drugs.RemoveAt(0);
            strNames = "none";
            Assert.False(c.IsPharmacologicalIncompatibility(drugs, ref strNames));
            // With D3 gone no run matches, so the result is false and strNames keeps its old
            // value.
            Assert.Equal("none", strNames);
        }
    }
}
