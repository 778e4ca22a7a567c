/*
 * Checks the inpatient charge service end to end. Each test first rewrites the tables it depends
 * on with SQL, then calls the service through a contract client and compares return codes, filled
 * ref lists and fault texts with values traced from those rows. Bill and ClearCharges build the
 * shared billing data: every bill is ordered by W1, entered by e1 and stamped at 10:00 on a day
 * offset from DAY. The tests read a 0 result as success and 1 as nothing, or not everything,
 * found, and expect invalid arguments to come back as faults naming the parameter. Soap posts
 * hand-built envelopes for operations whose ref values are read from the raw reply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using TALLEREN.DataModel;
using TALLEREN.Host;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;

namespace TALLEREN.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time. That matters here because every test
    /// rewrites the same tables without isolation.
    /// </summary>
    [Collection("host")]
    public class ChargeTests
    {
        /// <summary>
        /// Fixed base day, so billing times and the date filters select the same rows on every run;
        /// Bill offsets from it in whole days.
        /// </summary>
        private static readonly DateTime DAY = new DateTime(2026, 1, 5);

        private static IChargeInfoService Charge()
        {
            return T.Client<IChargeInfoService>(typeof(ChargeInfoService));
        }

        /// <summary>
        /// Inserts one inp_bill_detail row with fixed spec, amount 1, units, ordering department W1
        /// and operator e1. The item name is "N" plus the code, so T1 is read back as NT1. An nDay
        /// of 1 stamps the row at 10:00 on the day after DAY. strReckoning fills class_on_reckoning
        /// and strRcpt the receipt number; a null receipt keeps the row out of the receipt-based
        /// sums in the discharge test.
        /// </summary>
        private static void Bill(string strPid, int nVid, int nItemNo, string strClass, string strCode, string strPerformedBy,
            double dCosts, double dCharges, int nDay, string strReckoning = null, string strRcpt = null)
        {
            T.Sql("INSERT INTO inp_bill_detail (patient_id, visit_id, item_no, item_class, item_code, item_name, item_spec, amount, units, ordered_by,"
                + " performed_by, costs, charges, billing_date_time, class_on_reckoning, rcpt_no, operator_no)"
                + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 's', 1, 'u', 'W1', @p6, @p7, @p8, @p9, @p10, @p11, 'e1')",
                strPid, nVid, nItemNo, strClass, strCode, "N" + strCode, strPerformedBy, dCosts, dCharges, DAY.AddDays(nDay).AddHours(10),
                strReckoning, strRcpt);
        }

        /// <summary>
        /// strXml holds the parameter elements placed inside the operation element, named exactly
        /// as the contract's parameters.
        /// </summary>
        private static Dictionary<string, string> Raw(string strOp, string strXml)
        {
            return Soap.Call(typeof(ChargeInfoService), "IChargeInfoService", strOp, strXml);
        }

        /// <summary>
        /// Empties in one batch every table the charge tests read, then seeds four departments. The
        /// tests look up their names through ordered_by, performed_by and the operation split.
        /// Tests that need staff, prices, visits or insurance rows insert them after this call.
        /// </summary>
        private static void ClearCharges()
        {
            T.Sql("DELETE FROM inp_bill_detail; DELETE FROM dept_dict; DELETE FROM price_list; DELETE FROM charge_price_schedule; DELETE FROM pat_visit;"
                + " DELETE FROM pats_in_hospital; DELETE FROM pat_master_index; DELETE FROM staff_dict");
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name) VALUES ('W1', '内科'), ('P1', '药房'), ('OP', '外科'), ('AN', '麻醉科')");
        }

        [Fact]
        public void Charge_details_calculation_lists_bills_by_date_and_search()
        {
            ClearCharges();
            // Maps operator e1 to Li, which GetInpBillDetailList returns as the operator name.
            T.Sql("INSERT INTO staff_dict (emp_no, name) VALUES ('e1', 'Li')");
            // Item 1 is medicine class A with cost 10 but charge 8 on day 0; item 2 is a treatment
            // at 20/20 on day 1. The differing cost and charge show which column each call sums.
            Bill("P1", 1, 1, "A", "X1", "P1", 10, 8, 0, "西药费");
            Bill("P1", 1, 2, "E", "T1", "W1", 20, 20, 1, "治疗费");
            IChargeInfoService c = Charge();

            var details = new IHDChargeDetailList();
            // Class A comes back as MEDICAL, while the text class is taken from
            // class_on_reckoning.
            Assert.Equal(0, c.GetChargeDetailList("P1", 1, ref details));
            Assert.Equal(IHDEnumChargeItemClass.MEDICAL, details[0].eChargeItemClass);
            Assert.Equal("西药费", details[0].strChargeItemClass);
            // A null patient id is rejected with a fault naming the parameter rather than with a
            // result code.
            Assert.Contains("CIHDDBInvalidParamExp: strPatientID", T.Fault(() => c.GetChargeDetailList(null, 1, ref details)));

            var calc = new IHDPatChargeInfoForCalculateList();
            // Department names are joined from dept_dict: ordered_by W1 gives the first name and
            // performed_by P1 the second.
            Assert.Equal(0, c.GetPatChargeInfoForCalculateList("P1", 1, ref calc));
            Assert.Equal("内科", calc[0].strDeptName);
            Assert.Equal("药房", calc[0].strDeptName_Perform);
            calc = new IHDPatChargeInfoForCalculateList();
            // Querying from the second day on leaves out item 1 at day 0, so only NT1 remains.
            var q = new IHDPatChargeInfoForCalculateQry { strPatientID = "P1", dtStart = DAY.AddDays(1) };
            Assert.Equal(0, c.GetCalculateList(q, ref calc));
            Assert.Equal("NT1", Assert.Single(calc).strItemName);

            var bills = new IHDInpBillDetailList();
            Assert.Equal(0, c.GetInpBillDetailList("P1", 1, ref bills));
            // Rows come back in item order, with the operator name joined from staff_dict.
            Assert.Equal(new int?[] { 1, 2 }, bills.ConvertAll(b => b.nItemNo));
            Assert.Equal("Li", bills[0].strOperatorName);

            // Only the rows of that calendar day; a day without rows still gives 0 while the visit has bills.
            bills = new IHDInpBillDetailList();
            Assert.Equal(0, c.GetBillDetailListByDate("P1", 1, DAY.AddDays(1), ref bills));
            Assert.Equal(2, Assert.Single(bills).nItemNo);
            bills = new IHDInpBillDetailList();
            Assert.Equal(0, c.GetBillDetailListByDate("P1", 1, DAY.AddDays(5), ref bills));
            Assert.Empty(bills);

            bills = new IHDInpBillDetailList();
            // Both rows share operator e1, so class A alone narrows the search to X1.
            Assert.Equal(0, c.SearchInpBillDetailList(new IHDInpBillDetailQry { chItemClass = 'A', strOperatorNo = "e1" }, ref bills));
            Assert.Equal("X1", Assert.Single(bills).strItemCode);

            var days = new IHDCostsAndDateList();
            // One entry per billing day summing costs, not charges: 10 on day 0 (the 8 charge is
            // not used) and 20 on day 1.
            Assert.Equal(0, c.GetCostsAndDateList("P1", 1, ref days));
            Assert.Equal(new double?[] { 10, 20 }, days.ConvertAll(d => d.dCosts));

            // Expects result 0 and non-operation costs of 30, which is both rows' costs 10 + 20.
            // The value is read from the raw reply because it comes back through a ref parameter.
            Dictionary<string, string> r = Raw("GetPatNoOperationCosts", "<strPatientId>P1</strPatientId><nVisitId>1</nVisitId>");
            Assert.Equal(new double[] { 0, 30 }, new[] { r["GetPatNoOperationCostsResult"], r["dNoOperationCosts"] }.Select(Soap.D));
        }

        [Fact]
        public void Medical_costs_by_fee_type()
        {
            // Does not call ClearCharges because it only reads medical_costs.
            T.Sql("DELETE FROM medical_costs; INSERT INTO medical_costs VALUES ('P1', 1, '药费', 12.5), ('P1', 1, '床位费', 40)");
            var list = new IHDMidecalCostsList();
            Assert.Equal(0, Charge().GetMedicalCosts("P1", 1, ref list));
            // The expected order differs from the insert order, so list[1] is the 12.5 row.
            Assert.Equal(new[] { "床位费", "药费" }, list.ConvertAll(m => m.strFeeType));
            Assert.Equal(12.5, list[1].dCosts);
        }

        [Fact]
        public void Prices_of_charge_items_current_prices_and_by_name()
        {
            ClearCharges();
            // X1 has a current 0.25g price of 2.5 performed by P1, a stopped 0.25g price of 9, and
            // a current 0.5g price of 4 with no performing department.
            T.Sql("INSERT INTO price_list (item_class, item_code, item_name, item_spec, units, price, start_date, stop_date, performed_by) VALUES"
                + " ('A', 'X1', 'Amox', '0.25g', '盒', 2.5, '2020-01-01', NULL, 'P1'), ('A', 'X1', 'Amox', '0.25g', '盒', 9, '2019-01-01', '2020-01-01', 'P1'),"
                + " ('A', 'X1', 'Amox', '0.5g', '盒', 4, '2020-01-01', NULL, NULL)");
            // Price coefficient 6 over 5 for charge type 医保.
            T.Sql("INSERT INTO charge_price_schedule VALUES ('医保', 6, 5)");
            IChargeInfoService c = Charge();

            // Every item priced gives 0; an item without spec gets zero prices and the result 1.
            var prices = new IHDChargeItemPriceList();
            prices.Add(new IHDChargeItemPrice { eChargeItemClass = IHDEnumChargeItemClass.MEDICAL, strItemCode = "X1", strItemSpec = "0.25g", strUnits = "盒" });
            // Out price is 2.5 × 6 / 5 = 3.0, compared to six decimals; the basic price comes from
            // the current row, not the stopped 9.
            Assert.Equal(0, c.GetChargeItemPriceList("医保", ref prices));
            Assert.Equal(2.5, prices[0].dBasicPrice);
            Assert.Equal(3.0, prices[0].dPriceOut.Value, 6);
            prices.Add(new IHDChargeItemPrice { eChargeItemClass = IHDEnumChargeItemClass.MEDICAL, strItemCode = "X1", strUnits = "盒", dBasicPrice = 7 });
            // 普通 has no schedule row, so the first item's out price equals its basic price 2.5.
            // The spec-less second item gets out price 0 even though it arrives with basic price
            // 7.
            Assert.Equal(1, c.GetChargeItemPriceList("普通", ref prices));
            Assert.Equal(2.5, prices[0].dPriceOut);
            Assert.Equal(0, prices[1].dPriceOut);

            var cur = new IHDCurPriceList();
            // Only rows without a stop date count as current, giving 2.5 and 4. The first carries
            // P1's department name.
            Assert.Equal(0, c.GetCurrentPrice(IHDEnumChargeItemClass.MEDICAL, "X1", ref cur));
            Assert.Equal(new double?[] { 2.5, 4 }, cur.ConvertAll(p => p.dPrice));
            Assert.Equal("药房", cur[0].strPerformedByName);
            // The same code under another class finds nothing; cur is not reset before this call.
            Assert.Equal(1, c.GetCurrentPrice(IHDEnumChargeItemClass.TREATMENT, "X1", ref cur));
            Assert.Contains("strItemCode", T.Fault(() => c.GetCurrentPrice(IHDEnumChargeItemClass.MEDICAL, "", ref cur)));

            cur = new IHDCurPriceList();
            cur.Add(new IHDCurPrice { strItemName = "Amox", strItemSpec = "0.5g" });
            cur.Add(new IHDCurPrice { strItemName = "None" });
            // Matching is by name and spec: Amox 0.5g gives 4. An unknown name leaves dPrice null
            // while the result stays 0.
            Assert.Equal(0, c.GetPriceByName(ref cur));
            Assert.Equal(4, cur[0].dPrice);
            Assert.Null(cur[1].dPrice);
        }

        [Fact]
        public void Insert_bill_detail_prices_it_and_numbers_it_after_the_last_item()
        {
            ClearCharges();
            // The visit's charge type 医保 selects the 6/5 coefficient. Item 37 is the visit's
            // highest item number so far.
            T.Sql("INSERT INTO pat_visit (patient_id, visit_id, charge_type) VALUES ('P1', 1, '医保'); INSERT INTO charge_price_schedule VALUES ('医保', 6, 5)");
            T.Sql("INSERT INTO price_list (item_class, item_code, item_name, item_spec, units, price, start_date) VALUES ('A', 'X1', 'Amox', '0.25g', '盒', 2.5, '2020-01-01')");
            Bill("P1", 1, 37, "E", "T1", "W1", 1, 1, 0);
            IChargeInfoService c = Charge();

            IHDInpBillDetail bill = new IHDInpBillDetail
            {
                strPatientId = "P1", nVisitId = 1, eChargeItemClass = IHDEnumChargeItemClass.MEDICAL, strItemCode = "X1",
                strItemSpec = "0.25g", strUnits = "盒", dAmount = 4, dCosts = 99
            };
            // The caller's dCosts of 99 is replaced: costs are 4 × 2.5 = 10, charges are 10 × 6 /
            // 5 = 12, and the item number is 37 + 1 = 38.
            Assert.Equal(0, c.InsertInpBillDetail(ref bill));
            Assert.Equal(38, bill.nItemNo);
            Assert.Equal(10, bill.dCosts);
            Assert.Equal(12, bill.dCharges.Value, 6);

            // A visit with no pat_visit row is refused, with the patient and visit number in the
            // message.
            bill.nVisitId = 2;
            Assert.Contains("P1病人2次就诊信息不存在", T.Fault(() => c.InsertInpBillDetail(ref bill)));
            bill.nVisitId = 1;
            bill.strItemCode = null;
            Assert.Contains("clsInpBillDetail.strItemCode", T.Fault(() => c.InsertInpBillDetail(ref bill)));
            // Neither failed insert wrote a row: only item 37 and the new item 38 remain, the
            // latter with charges 12.
            var bills = new IHDInpBillDetailList();
            c.GetInpBillDetailList("P1", 1, ref bills);
            Assert.Equal(12, bills[1].dCharges.Value, 6);
            Assert.Equal(2, bills.Count);
        }

        [Fact]
        public void Insert_charge_item_temp_takes_a_new_serial_number()
        {
            // Clearing the table lets the second insert be compared with the first serial number.
            T.Sql("DELETE FROM inp_charge_item_temp");
            IChargeInfoService c = Charge();
            IHDInpChargeItemTemp item = new IHDInpChargeItemTemp
            {
                strPatientId = "P1", nVisitId = 1, eChargeItemClass = IHDEnumChargeItemClass.TREATMENT, strItemCode = "T1", dAmount = 2, lSerialNo = 0
            };
            // The lSerialNo of 0 passed in is replaced by a new serial number.
            Assert.Equal(0, c.InsertInpChargeItemTemp(ref item));
            long lFirst = item.lSerialNo.Value;
            // Inserting the same object again takes the next number, first + 1, rather than
            // reusing the one it carries.
            Assert.Equal(0, c.InsertInpChargeItemTemp(ref item));
            Assert.Equal(lFirst + 1, item.lSerialNo);
            item.strItemCode = "";
            Assert.Contains("clsInpChargeItem.strItemCode", T.Fault(() => c.InsertInpChargeItemTemp(ref item)));
        }

        [Fact]
        public void Operation_bills_and_costs_split_at_the_operation_items()
        {
            ClearCharges();
            // Items 2 (performed by OP) and 3 (by AN) are billed on day 1, between treatment rows
            // on day 0 and day 2.
            Bill("P2", 1, 1, "E", "T1", "W1", 5, 5, 0);
            Bill("P2", 1, 2, "F", "O1", "OP", 100, 100, 1);
            Bill("P2", 1, 3, "G", "G1", "AN", 50, 50, 1);
            Bill("P2", 1, 4, "E", "T2", "W1", 7, 7, 2);
            IChargeInfoService c = Charge();

            IHDInpBillDetailList pre = new IHDInpBillDetailList(), op = new IHDInpBillDetailList(), after = new IHDInpBillDetailList();
            // The anaesthesia row on the same day is expected in the operation group with the OP
            // row; the earlier item goes to pre and the later one to after.
            Assert.Equal(0, c.GetOperationBillDetailList("P2", 1, "OP", ref pre, ref op, ref after));
            Assert.Equal(1, Assert.Single(pre).nItemNo);
            Assert.Equal(new int?[] { 2, 3 }, op.ConvertAll(b => b.nItemNo));
            Assert.Equal(4, Assert.Single(after).nItemNo);

            var costs = new IHDOperationCosts();
            Assert.Equal(0, c.GetOperationCosts("P2", 1, "OP", ref costs));
            // Each group is summed: 5, then 100 + 50 = 150, then 7.
            Assert.Equal(new double?[] { 5, 150, 7 }, new[] { costs.dPreOperationCosts, costs.dOperationCosts, costs.dAfterOperationCosts });

            // No rows of the operation department: no bounds, result 1.
            pre = new IHDInpBillDetailList();
            Assert.Equal(1, c.GetOperationBillDetailList("P2", 1, "XX", ref pre, ref op, ref after));
            // A null performing department gives a fault rather than result 1.
            Assert.Contains("strPerformBy", T.Fault(() => c.GetOperationCosts("P2", 1, null, ref costs)));
        }

        [Fact]
        public void Insurance_code_lists_self_pay_ratio_and_postage_due()
        {
            ClearCharges();
            T.Sql("DELETE FROM bzdm_vs_ybdm; DELETE FROM insur_code_dict");
            // Under 医保, X1 maps to Y1 with self-pay ratio 20, and T1 maps to Y3 for spec 'big'
            // only. The 公费 row for X1 must be ignored.
            T.Sql("INSERT INTO bzdm_vs_ybdm (charge_type, dm, mc, gg, dw, ybdm, zfbl, sfyb) VALUES ('医保', 'X1', 'Amox', 's', 'u', 'Y1', '20', '1'),"
                + " ('医保', 'T1', 'Cure', 'big', 'u', 'Y3', '0', '1'), ('公费', 'X1', 'Amox', 's', 'u', 'Y9', '0', '1')");
            T.Sql("INSERT INTO insur_code_dict (ybdm, ybmc, charge_type, zfbl) VALUES ('Y1', 'AmoxMI', '医保', '20'), ('Y2', 'Other', '医保', '0')");
            // Prepayment of 100 for visit 1, read by GetPostageDue.
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, prepayments) VALUES ('P3', 1, 100)");
            // Two billed items for 200 (X1) and 50 (T1), 250 in all.
            Bill("P3", 1, 1, "A", "X1", "P1", 200, 200, 0);
            Bill("P3", 1, 2, "E", "T1", "W1", 50, 50, 0);
            IChargeInfoService c = Charge();

            var map = new IHDBZDM_VS_YBDMList();
            // Both billed codes have a 医保 mapping, so Y3 and Y1 come back and the 公费 Y9 does not.
            Assert.Equal(0, c.GetHospToMIList("P3", 1, "医保", ref map));
            Assert.Equal(new[] { "Y3", "Y1" }, map.ConvertAll(m => m.StrYBDM));
            var mi = new IHDINSUR_CODE_DICTLIST();
            // Of the dictionary rows, only Y1 belongs to a billed item; Y2 is not billed.
            Assert.Equal(0, c.GetMIQueryList("P3", 1, "医保", ref mi));
            Assert.Equal("AmoxMI", Assert.Single(mi).StrYBMC);

            // 200 × 20 / 100 + 50 unmatched (T1 is mapped for another spec only) = 90
            Dictionary<string, string> r = Raw("GetInpBillZFBL", "<strPatientId>P3</strPatientId><nVisitId>1</nVisitId><strChargeType>医保</strChargeType>");
            Assert.Equal(new double[] { 0, 90 }, new[] { r["GetInpBillZFBLResult"], r["dZFBillInp"] }.Select(Soap.D));

            // Prepayment 100 against self-pay 90: may go on; all self-paid 250: may not.
            r = Raw("GetPostageDue", "<strPatientID>P3</strPatientID><nVisitID>1</nVisitID><strChargeType>医保</strChargeType>");
            Assert.Equal(new double[] { 0, 100, 250, 90, 1 }, new[] { r["GetPostageDueResult"], r["dPrepay"], r["dTotalCharges"], r["dSelfCharges"],
                r["nContinueOperationFlag"] }.Select(Soap.D));
            // The visit id is left out of the envelope. With charge type 自费 the whole 250 is
            // self-paid and exceeds the prepayment of 100, so the flag is 0.
            r = Raw("GetPostageDue", "<strPatientID>P3</strPatientID><strChargeType>自费</strChargeType>");
            Assert.Equal(new double[] { 250, 0 }, new[] { r["dSelfCharges"], r["nContinueOperationFlag"] }.Select(Soap.D));
            // A plain client call is used here only to check the fault for a null patient id.
            double? dPrepay = null, dTotal = null, dSelfCharges = null;
            int? nFlag = null;
            Assert.Contains("strPatientID", T.Fault(() => c.GetPostageDue(null, 1, "医保", ref dPrepay, ref dTotal, ref dSelfCharges, ref nFlag)));
        }

        [Fact]
        public void Dept_discharge_costs_grouped_by_receipt_fee_class_and_yearly_costs()
        {
            ClearCharges();
            // Both visits were discharged from W1. R1 settles P4 in 2026 with 300 and 250; R2
            // settles P5 in 2025 with 80 and 80.
            T.Sql("DELETE FROM inp_settle_master; DELETE FROM inp_rcpt_fee_dict; INSERT INTO pat_visit (patient_id, visit_id, dept_discharge_from) VALUES ('P4', 1, 'W1'), ('P5', 1, 'W1')");
            T.Sql("INSERT INTO inp_settle_master VALUES ('R1', 'P4', 1, '2026-02-01', 300, 250), ('R2', 'P5', 1, '2025-03-01', 80, 80)");
            // Receipt fee classes: code A01 is named 西药费 and code D01 is named 检查费.
            T.Sql("INSERT INTO inp_rcpt_fee_dict VALUES (1, 'A01', '西药费', 'XYF'), (2, 'D01', '检查费', 'JCF'), (3, 'Z01', '其他', 'QT')");
            // Rows 1 and 2 carry the fee code A01, while row 3 carries the fee name itself. Row 4
            // has no receipt.
            Bill("P4", 1, 1, "A", "X1", "P1", 100, 100, 0, "A01", "R1");
            Bill("P4", 1, 2, "A", "X2", "P1", 50, 50, 0, "A01", "R1");
            Bill("P4", 1, 3, "D", "D1", "W1", 100, 100, 0, "检查费", "R1");
            Bill("P4", 1, 4, "D", "D1", "W1", 9, 9, 0, "检查费", null);
            IChargeInfoService c = Charge();

            var q = new IHDDeptDischargeCostsQry { strDeptDischargeFrom = "W1", dtSettlingDateFrom = new DateTime(2026, 1, 1) };
            var costs = new IHDDeptDischargeCosts();
            // Only R1 is settled on or after the query date: reduced costs 300 − 250 = 50, charges
            // 250, and the department name comes from dept_dict.
            Assert.Equal(0, c.GetDeptDischargeCostsInfo(q, ref costs));
            Assert.Equal("内科 50 250", costs.strDeptDischargeFromName + " " + costs.dReducedCosts + " " + costs.dCharges);
            // R1's rows are grouped by receipt fee class. A01 gives 100 + 50 = 150 under its name,
            // and the row holding the name directly gives 100. The 9 without a receipt is absent.
            Assert.Equal(new[] { "西药费150", "检查费100" }, costs.clsListDeptCostsDetail.ConvertAll(d => d.strFeeClassName + d.dPayments));

            var years = new IHDDeptYearCostsList();
            // One entry per settling year in ascending order: R2 falls in 2025 and R1 in 2026,
            // with charges 250.
            Assert.Equal(0, c.GetDeptYearCosts("W1", ref years));
            Assert.Equal(new[] { "2025", "2026" }, years.ConvertAll(y => y.strYear));
            Assert.Equal(250, years[1].dCharges);
            Assert.Contains("strDeptCode", T.Fault(() => c.GetDeptYearCosts("", ref years)));
        }

        [Fact]
        public void Bill_templates_save_get_and_delete()
        {
            T.Sql("DELETE FROM template_bill_master; DELETE FROM template_bill_items");
            IChargeInfoService c = Charge();
            var t = new IHDTemplateBillMaster { strTemplateBillId = "old", strTemplateTitle = "换药", strDeptCode = "W1",
                clsListTemplateBillItems = new IHDTemplateBillItemsList() };
            t.clsListTemplateBillItems.Add(new IHDTemplateBillItems { nItemNo = 2, strItemCode = "T2" });
            t.clsListTemplateBillItems.Add(new IHDTemplateBillItems { nItemNo = 1, strItemCode = "M1", nAmount = 2.5 });
            Assert.Equal(0, c.SaveTemplateBillInfo(ref t));
            // The id passed in is not kept; the save assigns a new one.
            Assert.NotEqual("old", t.strTemplateBillId);
            string strId = t.strTemplateBillId;
            // Saving again with the assigned id creates a second template under yet another id,
            // which the checks after DeleteTemplateBill rely on.
            Assert.Equal(0, c.SaveTemplateBillInfo(ref t));

            var list = new IHDTemplateBillMasterList();
            Assert.Equal(0, c.GetTemplateBillInfoList("W1", ref list));
            // Items come back in item-number order, M1 (1) before T2 (2), not in insert order.
            Assert.Equal(new[] { "M1", "T2" }, list[0].clsListTemplateBillItems.ConvertAll(i => i.strItemCode));

            // Deleting the first id leaves only the second template.
            Assert.Equal(0, c.DeleteTemplateBill(strId));
            list = new IHDTemplateBillMasterList();
            Assert.Equal(0, c.GetTemplateBillInfoList("W1", ref list));
            Assert.Equal(t.strTemplateBillId, Assert.Single(list).strTemplateBillId);

            // No item list: the master row is rolled back; an item without code is refused.
            t.clsListTemplateBillItems = null;
            Assert.Contains("NullReferenceException", T.Fault(() => c.SaveTemplateBillInfo(ref t)));
            t.clsListTemplateBillItems = new IHDTemplateBillItemsList();
            t.clsListTemplateBillItems.Add(new IHDTemplateBillItems { nItemNo = 1 });
            Assert.Contains("clsTemplateBillItem.strItemCode", T.Fault(() => c.SaveTemplateBillInfo(ref t)));
            list = new IHDTemplateBillMasterList();
            c.GetTemplateBillInfoList("W1", ref list);
            // Neither failed save added a master row.
            Assert.Single(list);
        }
    }

    /// <summary>
    /// Raw SOAP calls: Mono's WCF client drops ref Nullable values of replies (the service sends them).
    /// </summary>
    internal static class Soap
    {
        /// <summary>
        /// Posts a SOAP 1.1 envelope to the host address for tService, with the operation element
        /// in the tempuri.org namespace and the parameters inside it. Each child of the single
        /// &lt;op&gt;Response element is mapped from its local name to its text: the return value
        /// sits under "&lt;op&gt;Result" and ref values under their parameter names. Single()
        /// throws when the reply holds no response element.
        /// </summary>
        public static Dictionary<string, string> Call(Type tService, string strContract, string strOp, string strXml)
        {
            using (WebClient w = new WebClient { Encoding = Encoding.UTF8 })
            {
                w.Headers["Content-Type"] = "text/xml; charset=utf-8";
                // The action is the quoted tempuri.org/contract/operation path, so the contract
                // and operation names must match exactly.
                w.Headers["SOAPAction"] = "\"http://tempuri.org/" + strContract + "/" + strOp + "\"";
                string strReply = w.UploadString(ServiceHosts.Address(HostFixture.BASE, tService), "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\">"
                    + "<s:Body><" + strOp + " xmlns=\"http://tempuri.org/\">" + strXml + "</" + strOp + "></s:Body></s:Envelope>");
                return XDocument.Parse(strReply).Descendants(XName.Get(strOp + "Response", "http://tempuri.org/")).Single()
                    .Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
            }
        }

        public static double D(string strValue)
        {
            // Invariant culture, so reply numbers such as 12.5 parse the same under any current
            // culture.
            return double.Parse(strValue, CultureInfo.InvariantCulture);
        }
    }
}
