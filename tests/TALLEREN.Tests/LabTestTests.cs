/*
 * Integration tests for the lab test service. Each test calls ILabTestService over a real WCF
 * channel to the host that the shared "host" fixture opens once, then checks the outcome through
 * return codes, read-back calls and direct row counts in the PostgreSQL tables. Tests begin by
 * emptying or seeding the tables they read, through Clear, Masters or their own DELETE and INSERT
 * statements, so they work from rows they set up themselves. For most calls, 0 marks rows found or
 * written and 1 marks none found. Bad input surfaces as a service fault, whose innermost type and
 * message T.Fault returns.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Npgsql;
using TALLEREN.DataModel;
using TALLEREN.IHDASAccess;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;

namespace TALLEREN.Tests
{
    /// <summary>
    /// Joins the "host" collection, so HostFixture opens the services once and closes them after
    /// the last test. xUnit runs the tests of one collection one after another, which these tests
    /// need because they delete and refill the same tables.
    /// </summary>
    [Collection("host")]
    public class LabTestTests
    {
        private static ILabTestService C
        {
            // Every read builds a new ChannelFactory and channel, so most tests copy it into a
            // local once and reuse that channel.
            get { return T.Client<ILabTestService>(typeof(LabTestService)); }
        }

        private static void Clear()
        {
            // The three statements run as one Npgsql command, separated by semicolons. Order,
            // treatment, template and dictionary tables are left alone, so tests that use them
            // delete those rows themselves.
            T.Sql("DELETE FROM lab_test_master; DELETE FROM lab_test_items; DELETE FROM lab_result");
        }

        /// <summary>
        /// Items are numbered from 1 in argument order, with codes built from the same number:
        /// Apply("T1", "P1", "a", "b") yields items (1, "a", "C1") and (2, "b", "C2"). With no
        /// names the item list is empty but not null. Visit 1, APPLY_RECEIVED status and EMERGENCY
        /// priority are fixed, and the read-back assertions depend on them.
        /// </summary>
        private static IHDLabTestApply Apply(string strTestNo, string strPatientID, params string[] arrItemName)
        {
            IHDLabTestApply c = new IHDLabTestApply
            {
                strTestNo = strTestNo,
                clsPatBasicInfo = new IHDPatBasicInfo { strPatientID = strPatientID },
                nVisitID = 1,
                strSubject = "血常规",
                strSpecimen = "血",
                eResultStatus = IHDEnumLabResultStatus.APPLY_RECEIVED,
                ePriorityIndicator = IHDEnumLabTestApplyPrioIndi.EMERGENCY,
                dtRequestedDateTime = new DateTime(2026, 1, 2, 8, 0, 0),
                clsListLabTestItem = new IHDLabTestItemList()
            };
            for (int i = 0; i < arrItemName.Length; i++)
            {
                c.clsListLabTestItem.Add(new IHDLabTestItem { strTestNo = strTestNo, nItemNo = i + 1, strItemName = arrItemName[i], strItemCode = "C" + (i + 1) });
            }
            return c;
        }

        private static IHDActIndexTempList Act(string strClientId)
        {
            // Builds one temporary act-index record whose client id lets a test find its own row
            // among others, since no test here clears that table.
            return new IHDActIndexTempList { new IHDActIndexTemp { strActClientId = strClientId } };
        }

        private static int Count(string strTable, string strWhere, params object[] values)
        {
            using (NpgsqlConnection c = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["TALLEREN"].ConnectionString))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT COUNT(*) FROM " + strTable + " WHERE " + strWhere, c))
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("p" + i, values[i]);
                    }
                    // PostgreSQL returns COUNT(*) as a 64-bit integer, hence the conversion to
                    // int.
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// Round trip of one application: the insert writes the master, its items and an act-index
        /// record. The read-back maps the apply's status and priority onto the master's own enums,
        /// and the delete removes master and items together.
        /// </summary>
        [Fact]
        public void Insert_and_delete_apply_write_master_items_and_act_index()
        {
            Clear();
            ILabTestService c = C;
            // The "N" format gives 32 hex digits without hyphens. A fresh value per run keeps the
            // act-index lookup from matching rows left by earlier runs.
            string strClient = Guid.NewGuid().ToString("N");
            IHDActIndexInfoList listAct = new IHDActIndexInfoList();
            // listAct is passed by ref so the service can hand back act-index information; the
            // same list is reused for the delete.
            Assert.Equal(0, c.InsertPatLabTestApply(Apply("T1", "P1", "血常规", "血糖"), Act(strClient), ref listAct));
            IHDPatLabTest clsTest = null;
            Assert.Equal(0, c.GetLabTestByTestNo("T1", ref clsTest));
            Assert.Equal("血", clsTest.strSpecimen);
            Assert.Equal(IHDEnumResultStatus.APPLY_RECEIVED, clsTest.eResultStatus);
            Assert.Equal(IHDEnumLabTestMasterPriIndi.EMERGENCY, clsTest.ePriorityIndicator);
            // Items come back in item-number order.
            Assert.Equal(new[] { "血常规", "血糖" }, clsTest.clsListLabTestItem.ConvertAll(x => x.strItemName));
            IHDActIndexTempList listTemp = null;
            new ActIndexServiceClient().GetActIndexTemp(ref listTemp);
            Assert.Contains(listTemp, t => t.strActClientId == strClient);

            Assert.Equal(0, c.DeletePatLabTestApply("T1", Act(strClient), ref listAct));
            // After the delete, the lookup returns 1, the not-found code, rather than faulting.
            Assert.Equal(1, c.GetLabTestByTestNo("T1", ref clsTest));
            Assert.Equal(0, Count("lab_test_items", "test_no = @p0", "T1"));
            // An empty test number is rejected with the same parameter name as null. The fault
            // text is the innermost detail's type and message joined by ": ".
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strTestNo", T.Fault(() => c.DeletePatLabTestApply("", Act(strClient), ref listAct)));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strTestNo", T.Fault(() => c.GetLabTestByTestNo(null, ref clsTest)));
        }

        /// <summary>
        /// No T2 master row remains after a failed insert, so a bad item undoes the whole
        /// application, not only the item rows.
        /// </summary>
        [Fact]
        public void Insert_apply_rolls_back_on_a_bad_item_and_needs_test_no_and_patient()
        {
            Clear();
            ILabTestService c = C;
            IHDActIndexInfoList listAct = new IHDActIndexInfoList();
            IHDLabTestApply clsApply = Apply("T2", "P1", "血常规");
            // The item number is checked per item, and the fault names the field as
            // clsLabTestItem.nItemNo.
            clsApply.clsListLabTestItem[0].nItemNo = null;
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsLabTestItem.nItemNo", T.Fault(() => c.InsertPatLabTestApply(clsApply, Act("x"), ref listAct)));
            Assert.Equal(0, Count("lab_test_master", "test_no = @p0", "T2"));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsLabTestApply.strTestNo", T.Fault(() => c.InsertPatLabTestApply(Apply(null, "P1"), Act("x"), ref listAct)));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsLabTestApply.clsPatBasicInfo.strPatientID", T.Fault(() => c.InsertPatLabTestApply(Apply("T2", ""), Act("x"), ref listAct)));
            clsApply = Apply("T2", "P1");
            // A null item list is not caught by a parameter check; it surfaces as a
            // NullReferenceException from inside the service. The count after it shows nothing was
            // left written.
            clsApply.clsListLabTestItem = null;
            Assert.StartsWith("System.NullReferenceException", T.Fault(() => c.InsertPatLabTestApply(clsApply, Act("x"), ref listAct)));
            Assert.Equal(0, Count("lab_test_master", "test_no = @p0", "T2"));
        }

        /// <summary>
        /// Orders and the application are saved together: when an order fails its check, the lab
        /// master from the same call is absent too.
        /// </summary>
        [Fact]
        public void Save_inpatient_apply_adds_doctor_orders_in_one_transaction()
        {
            Clear();
            // Clear leaves doctor_orders alone, so the test empties it to make the count exact.
            T.Sql("DELETE FROM doctor_orders");
            ILabTestService c = C;
            IHDActIndexInfoList listAct = new IHDActIndexInfoList();
            IHDDocOrderList listOrder = new IHDDocOrderList { new IHDDocOrder { strPatientID = "P1", nVisitID = 1, nOrderNo = 7, nOrderSubNo = 1, strOrderText = "血常规", eOrderClass = IHDEnumOrderClass.LABORATORY } };
            Assert.Equal(0, c.SaveInpLabTestApply(Apply("T3", "P1", "血常规"), ref listOrder, Act("x"), ref listAct));
            // The LABORATORY order class is stored as the character code of 'C', 67, which is why
            // the count binds (int)'C'.
            Assert.Equal(1, Count("doctor_orders", "order_no = @p0 AND order_text = @p1 AND order_class = @p2", 7, "血常规", (int)'C'));
            Assert.Equal(1, Count("lab_test_items", "test_no = @p0", "T3"));

            // The same order list is reused with its number removed. The failure must leave no T4
            // master, which shows the order check and the lab insert share one transaction.
            listOrder[0].nOrderNo = null;
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsDocOrder.nOrderNo", T.Fault(() => c.SaveInpLabTestApply(Apply("T4", "P1", "x"), ref listOrder, Act("x"), ref listAct)));
            Assert.Equal(0, Count("lab_test_master", "test_no = @p0", "T4"));
        }

        /// <summary>
        /// Treatments, the order and the application share one transaction. The order date is set
        /// from the database clock and returned through the ref order.
        /// </summary>
        [Fact]
        public void Save_outpatient_apply_adds_treatments_and_an_order_dated_by_the_database()
        {
            Clear();
            T.Sql("DELETE FROM outp_treat_rec; DELETE FROM outp_orders");
            ILabTestService c = C;
            IHDActIndexInfoList listAct = new IHDActIndexInfoList();
            DateTime dtVisit = new DateTime(2026, 3, 4);
            IHDOutpTreatList listTreat = new IHDOutpTreatList { new IHDOutpTreat { dtVisitDate = dtVisit, nVisitNO = 5, strSerialNO = "S1", nItemNO = 1, strItemName = "血常规", dCharges = 12.5 } };
            // The order date starts far in the past, so the later check can only pass if the
            // service replaced it and sent the new value back through ref.
            IHDOutpOrder clsOrder = new IHDOutpOrder { strPatientID = "P1", dtVisitDate = dtVisit, nVisitNO = 5, strSerialNO = "S1", strDoctor = "d1", dtOrderDate = new DateTime(2000, 1, 1) };
            Assert.Equal(0, c.SaveOutpLabTestApply(Apply("T5", "P1", "血常规"), listTreat, ref clsOrder, Act("x"), ref listAct));
            Assert.True(clsOrder.dtOrderDate > DateTime.Now.AddDays(-1));
            // charges is compared against the literal 12.5, matching the dCharges sent.
            Assert.Equal(1, Count("outp_treat_rec", "serial_no = @p0 AND charges = 12.5", "S1"));
            Assert.Equal(1, Count("outp_orders", "serial_no = @p0 AND order_date > now() - interval '1 day'", "S1"));

            listTreat[0].strSerialNO = null;
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsOutpTreat.strSerialNO", T.Fault(() => c.SaveOutpLabTestApply(Apply("T6", "P1"), listTreat, ref clsOrder, Act("x"), ref listAct)));
            // With the serial number set to S2, the treatment passes its check and only the order
            // fails. The zero count for S2 then shows no treatment row survives when the order is
            // rejected.
            listTreat[0].strSerialNO = "S2";
            clsOrder.strPatientID = null;
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsOutpOrder.strPatientID", T.Fault(() => c.SaveOutpLabTestApply(Apply("T6", "P1"), listTreat, ref clsOrder, Act("x"), ref listAct)));
            Assert.Equal(0, Count("lab_test_master", "test_no = @p0", "T6"));
            Assert.Equal(0, Count("outp_treat_rec", "serial_no = @p0", "S2"));
        }

        /// <summary>
        /// Updating deletes the test number's items and inserts the given list, so of "a" and "b"
        /// only the new item "c" remains.
        /// </summary>
        [Fact]
        public void Update_apply_replaces_the_items_of_the_test_no()
        {
            Clear();
            ILabTestService c = C;
            IHDActIndexInfoList listAct = new IHDActIndexInfoList();
            c.InsertPatLabTestApply(Apply("T7", "P1", "a", "b"), Act("x"), ref listAct);
            IHDLabTestItemList listItem = new IHDLabTestItemList { new IHDLabTestItem { strTestNo = "T7", nItemNo = 1, strItemName = "c" } };
            Assert.Equal(0, c.UpdateLabTestApply("T7", listItem));
            IHDPatLabTest clsTest = null;
            c.GetLabTestByTestNo("T7", ref clsTest);
            Assert.Equal("c", Assert.Single(clsTest.clsListLabTestItem).strItemName);
            // A null list faults inside the service, and the next read still finds the single item
            // "c", so the failed call left the existing items in place.
            Assert.StartsWith("System.NullReferenceException", T.Fault(() => c.UpdateLabTestApply("T7", null)));
            c.GetLabTestByTestNo("T7", ref clsTest);
            Assert.Single(clsTest.clsListLabTestItem);
        }

        /// <summary>
        /// A number is yyMMdd followed by a counter of at least four digits, and fetching one
        /// creates no lab_test_master row.
        /// </summary>
        [Fact]
        public void Test_numbers_are_dated_by_the_database_and_looked_up()
        {
            Clear();
            ILabTestService c = C;
            string strNo1 = null, strNo2 = null;
            Assert.Equal(0, c.FetchNewLabTestNo(ref strNo1));
            c.FetchNewLabTestNo(ref strNo2);
            Assert.Matches("^" + DateTime.Now.ToString("yyMMdd") + "[0-9]{4,}$", strNo1);
            // Parsed as long, consecutive fetches differ by exactly one: a number ending 0041 is
            // followed by one ending 0042.
            Assert.Equal(long.Parse(strNo1) + 1, long.Parse(strNo2));
            // Only the first number is inserted by hand. Exists therefore returns 0 with true for
            // it and 0 with false for the second, since a missing number is still a successful
            // lookup.
            T.Sql("INSERT INTO lab_test_master (test_no, patient_id) VALUES (@p0, 'P1')", strNo1);
            bool bExists = false;
            Assert.Equal(0, c.ExistsLabTestNo(strNo1, ref bExists));
            Assert.True(bExists);
            Assert.Equal(0, c.ExistsLabTestNo(strNo2, ref bExists));
            Assert.False(bExists);
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strTestNo", T.Fault(() => c.ExistsLabTestNo("", ref bExists)));
        }

        /// <summary>
        /// Seeds three inpatient tests of patient P1, M1 and M2 on visit 1 and M3 on visit 2, plus
        /// one outpatient test O1 keyed by visit_no 9 and visit_date with no visit_id. M2 has no
        /// report time. As the status test reads back, status 49 is APPLY_RECEIVED and 52 is
        /// VALIDATE_REPORT.
        /// </summary>
        private static void Masters()
        {
            Clear();
            T.Sql("INSERT INTO lab_test_master (test_no, patient_id, visit_id, visit_no, visit_date, subject, specimen, result_status, requested_date_time, results_rpt_date_time) VALUES"
                + " ('M1', 'P1', 1, NULL, NULL, '血常规', '血', 52, '2026-01-01 08:00', '2026-01-01 12:00'),"
                + " ('M2', 'P1', 1, NULL, NULL, '尿常规', '尿', 49, '2026-01-02 08:00', NULL),"
                + " ('M3', 'P1', 2, NULL, NULL, '肝功', '血', 52, '2026-02-01 08:00', '2026-02-01 12:00'),"
                + " ('O1', 'P1', NULL, 9, '2026-03-01', '血糖', '血', 52, '2026-03-01 09:00', '2026-03-01 10:00')");
            // Only M1 and M3 have items and results; M2 and O1 have neither.
            T.Sql("INSERT INTO lab_test_items (test_no, item_no, item_name) VALUES ('M1', 1, '血常规'), ('M3', 1, '肝功')");
            // M1's print_order lists WBC before HGB. WBC appears in both M1 and M3 with different
            // values and times (11:00 and 11:30), so ordering and latest-value rules show in the
            // results.
            T.Sql("INSERT INTO lab_result (test_no, item_no, print_order, report_item_code, report_item_name, result, units, result_date_time) VALUES"
                + " ('M1', 1, 2, 'HGB', '血红蛋白', '120', 'g/L', '2026-01-01 11:00'), ('M1', 1, 1, 'WBC', '白细胞', '5.1', '10^9/L', '2026-01-01 11:00'),"
                + " ('M3', 1, 1, 'ALT', '谷丙转氨酶', '40', 'U/L', '2026-02-01 11:00'), ('M3', 1, 2, 'WBC', '白细胞', '7.9', '10^9/L', '2026-02-01 11:30')");
        }

        [Fact]
        public void Patient_applies_by_visit_with_status_filter_and_master_search()
        {
            Masters();
            ILabTestService c = C;
            IHDLabTestApplyList list = new IHDLabTestApplyList();
            // The visit-1 inpatient lookup returns both visit-1 tests, M1 with its one item; M3
            // belongs to visit 2 and O1 has no visit_id.
            Assert.Equal(0, c.GetPatLabTestAllList(new IHDPatLabTestQry { strPatID = "P1", nVisitID = 1, bIsInPat = true }, ref list));
            Assert.Equal(new[] { "M1", "M2" }, list.ConvertAll(x => x.strTestNo));
            Assert.Equal("血常规", Assert.Single(list[0].clsListLabTestItem).strItemName);
            list = new IHDLabTestApplyList();
            // Filtering to VALIDATE_REPORT drops M2.
            c.GetPatLabTestAllList(new IHDPatLabTestQry { strPatID = "P1", nVisitID = 1, bIsInPat = true, eListResultStatus = new IHDResultStatusList { IHDEnumResultStatus.VALIDATE_REPORT } }, ref list);
            Assert.Equal("M1", Assert.Single(list).strTestNo);
            list = new IHDLabTestApplyList();
            // The query's visit date carries a 15:00 time yet matches O1's stored visit_date, so
            // only the day is compared.
            c.GetPatLabTestAllList(new IHDPatLabTestQry { strPatID = "P1", nVisitNo = 9, dtVisitDate = new DateTime(2026, 3, 1, 15, 0, 0) }, ref list);
            Assert.Equal("O1", Assert.Single(list).strTestNo);
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsPatLabTestQry.strPatID", T.Fault(() => c.GetPatLabTestAllList(new IHDPatLabTestQry(), ref list)));

            list = new IHDLabTestApplyList();
            // The search starts from a report-time lower bound. M1 was reported before it and M2
            // has no report time, leaving M3 and O1, one of each visit kind.
            Assert.Equal(0, c.GetLabTestMaster(new IHDPatLabTestMasterQry { strPatientId = "P1", dtResultRPTDateTimeFrom = new DateTime(2026, 1, 15) }, ref list));
            Assert.Equal(new[] { "M3", "O1" }, list.ConvertAll(x => x.strTestNo));
            // The master search returns the apply enum, IHDEnumLabResultStatus, not the master
            // enum used by GetLabTestByTestNo.
            Assert.Equal(IHDEnumLabResultStatus.VALIDATE_REPORT, list[0].eResultStatus);
            Assert.Equal(1, c.GetLabTestMaster(new IHDPatLabTestMasterQry { strTestNo = "none" }, ref list));

            IHDLabTestNoAndDateList listNo = new IHDLabTestNoAndDateList();
            Assert.Equal(0, c.GetLabTestNoAndDateList("P1", 1, ref listNo));
            Assert.Equal(new[] { "M1", "M2" }, listNo.ConvertAll(x => x.strTestNo));
            // The date is M1's report time at 12:00, not the 11:00 time of its results.
            Assert.Equal(new DateTime(2026, 1, 1, 12, 0, 0), listNo[0].dtResultDateTime);
            Assert.Equal(1, c.GetLabTestNoAndDateList("P2", 1, ref listNo));
        }

        [Fact]
        public void Results_by_patient_item_status_and_search()
        {
            Masters();
            ILabTestService c = C;
            IHDLabResultList listItem = new IHDLabResultList();
            // Results for visit 1 are M1's only. They come back HGB then WBC, although WBC has the
            // lower print_order; the search by test number below keeps print_order instead.
            Assert.Equal(0, c.GetLabResult(new IHDLabResultQry { strPatientId = "P1", nVisitId = 1 }, ref listItem));
            Assert.Equal(new[] { "HGB", "WBC" }, listItem.ConvertAll(x => x.strReportItemCode));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsLabResultQry.strPatientId", T.Fault(() => c.GetLabResult(new IHDLabResultQry(), ref listItem)));

            IHDPatLabTestResultList listResult = new IHDPatLabTestResultList();
            // The WBC search spans both visits and gives M1's 5.1 before M3's 7.9. It fills the
            // item name from lab_test_items and the visit from the master.
            Assert.Equal(0, c.SearchLabTestResult(new IHDLabTestResultQry { strPatientId = "P1", strReportItemCode = "WBC" }, ref listResult));
            Assert.Equal(new[] { "5.1", "7.9" }, listResult.ConvertAll(x => x.strResult));
            Assert.Equal("血常规", listResult[0].strItemName);
            Assert.Equal(1, listResult[0].nVisitId);
            listResult = new IHDPatLabTestResultList();
            c.SearchLabTestResult(new IHDLabTestResultQry { strTestNo = "M1" }, ref listResult);
            Assert.Equal(new[] { "WBC", "HGB" }, listResult.ConvertAll(x => x.strReportItemCode));

            listResult = new IHDPatLabTestResultList();
            // Returns one row per report item code, sorted by code. WBC shows 7.9, the value from
            // M3 with the later result time, so earlier results of the same code are dropped.
            Assert.Equal(0, c.GetPatLabTestItemResultList(new IHDPatLabTestItemResultQry { strPatientId = "P1" }, ref listResult));
            Assert.Equal(new[] { "ALT:40", "HGB:120", "WBC:7.9" }, listResult.ConvertAll(x => x.strReportItemCode + ":" + x.strResult));
            // The only test with M2's specimen has no results, so the filtered query returns 1.
            Assert.Equal(1, c.GetPatLabTestItemResultList(new IHDPatLabTestItemResultQry { strPatientId = "P1", strSpecimen = "尿" }, ref listResult));

            IHDLabResultStatusInfoList listStatus = new IHDLabResultStatusInfoList();
            // The unknown "X" is skipped, and the output is ordered by test number, not by input
            // order.
            Assert.Equal(0, c.GetLabTestResultStatusList(new IHDTestNoList { "M2", "M1", "X" }, ref listStatus));
            Assert.Equal(new[] { "M1:VALIDATE_REPORT", "M2:APPLY_RECEIVED" }, listStatus.ConvertAll(x => x.strTestNo + ":" + x.eLabResultStatus));
            // An empty list is treated as nothing found and returns 1 instead of faulting.
            Assert.Equal(1, c.GetLabTestResultStatusList(new IHDTestNoList(), ref listStatus));

            IHDLabTestApplyList listApply = new IHDLabTestApplyList();
            // Returns the masters holding a WBC result, each with its result rows as items. In M3
            // that item carries the report item name and the result value, not the ordered item's
            // name.
            Assert.Equal(0, c.SearchLabTestMasterAndResult(new IHDLabTestResultQry { strPatientId = "P1", strReportItemCode = "WBC" }, ref listApply));
            Assert.Equal(new[] { "M1", "M3" }, listApply.ConvertAll(x => x.strTestNo));
            Assert.Equal("白细胞:7.9", listApply[1].clsListLabTestItem[0].strItemName + ":" + listApply[1].clsListLabTestItem[0].strResult);
            listApply = new IHDLabTestApplyList();
            c.SearchLabTestMasterAndResult(new IHDLabTestResultQry { strTestNo = "M1" }, ref listApply);
            // By test number, the items follow print_order and carry the report item code in
            // strItemCode.
            Assert.Equal(new[] { "WBC", "HGB" }, Assert.Single(listApply).clsListLabTestItem.ConvertAll(x => x.strItemCode));

            List<string> listSpecimen = new List<string>();
            Assert.Equal(0, c.GetSpecimen(new IHDGetSpecimenQry { strPatientId = "P1" }, ref listSpecimen));
            // Each distinct specimen appears once, although three of the four masters share the
            // same one.
            Assert.Equal(new[] { "尿", "血" }, listSpecimen);
            listSpecimen = new List<string>();
            // Filtering on ALT keeps only M3's specimen.
            c.GetSpecimen(new IHDGetSpecimenQry { strPatientId = "P1", strReportItemCode = "ALT" }, ref listSpecimen);
            Assert.Equal(new[] { "血" }, listSpecimen);
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsGetSpecimenQry.strPatientId", T.Fault(() => c.GetSpecimen(new IHDGetSpecimenQry(), ref listSpecimen)));
        }

        /// <summary>
        /// A caption is the subject of a reported test, for each queried patient and visit pair. M2
        /// has neither a validated status nor a report time, so visit 1 gives M1's subject only and
        /// visit 2 gives M3's, tagged with nVisitID 2.
        /// </summary>
        [Fact]
        public void Remind_captions_are_reported_tests_of_each_queried_patient()
        {
            Masters();
            ILabTestService c = C;
            IHDRemindCaptionList list = new IHDRemindCaptionList();
            IHDRemindCaptionQryList listQry = new IHDRemindCaptionQryList { new IHDRemindCaptionQry { strPatientID = "P1", nVisitID = 1 }, new IHDRemindCaptionQry { strPatientID = "P1", nVisitID = 2 } };
            Assert.Equal(0, c.GetRemindCaption(listQry, ref list));
            Assert.Equal(new[] { "血常规", "肝功" }, list.ConvertAll(x => x.strRemindCaption));
            Assert.Equal(2, list[1].nVisitID);
            // A patient with no tests returns 1, while a null query list faults naming the whole
            // list.
            Assert.Equal(1, c.GetRemindCaption(new IHDRemindCaptionQryList { new IHDRemindCaptionQry { strPatientID = "P9" } }, ref list));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsListRemindCaptionQry", T.Fault(() => c.GetRemindCaption(null, ref list)));
        }

        [Fact]
        public void Report_items_and_item_classes_and_lab_sheets()
        {
            T.Sql("DELETE FROM lab_report_item_dict; DELETE FROM lab_item_vs_class; DELETE FROM lab_sheet_items; DELETE FROM lab_sheet_master");
            ILabTestService c = C;
            IHDLabReportItemList list = new IHDLabReportItemList();
            // GetReportItemList returns the number of rows rather than 0 or 1: 0 on the empty
            // dictionary, and 2 after two rows are inserted, listed by item code.
            Assert.Equal(0, c.GetReportItemList(ref list));
            T.Sql("INSERT INTO lab_report_item_dict (item_code, item_name, lower_limit, upper_limit, units) VALUES ('WBC', '白细胞', 4, 10, '10^9/L'), ('ALT', '谷丙转氨酶', 0, 40, 'U/L')");
            Assert.Equal(2, c.GetReportItemList(ref list));
            Assert.Equal(new[] { "ALT", "WBC" }, list.ConvertAll(x => x.strItemCode));
            IHDLabReportItem clsItem = null;
            Assert.Equal(0, c.GetLabReportItemInfo("WBC", ref clsItem));
            // Limits come back as doubles, so upper_limit 10 reads as 10d.
            Assert.Equal(10d, clsItem.dUpperLimit);
            Assert.Equal(1, c.GetLabReportItemInfo("XX", ref clsItem));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strItemCode", T.Fault(() => c.GetLabReportItemInfo(null, ref clsItem)));

            T.Sql("INSERT INTO lab_item_vs_class (item_code, item_class) VALUES ('WBC', '血液')");
            // The ref starts as "old" so the test can see it overwritten on a hit. On the miss for
            // ALT the call returns 1 and the ref keeps the previous call's class.
            string strClass = "old";
            Assert.Equal(0, c.GetItemClassByItemCode("WBC", ref strClass));
            Assert.Equal("血液", strClass);
            Assert.Equal(1, c.GetItemClassByItemCode("ALT", ref strClass));
            Assert.Equal("血液", strClass);

            T.Sql("INSERT INTO lab_sheet_master (lab_sheet_id, class_name) VALUES ('S1', '血液'), ('S2', '生化')");
            T.Sql("INSERT INTO lab_sheet_items (lab_sheet_id, lab_item_no, lab_item_code, lab_item_name) VALUES ('S1', 2, 'HGB', '血红蛋白'), ('S1', 1, 'WBC', '白细胞'), ('S2', 1, 'ALT', '谷丙转氨酶')");
            IHDLabSheetItemList listSheet = new IHDLabSheetItemList();
            Assert.Equal(0, c.GetLabSheetItem("S1", ref listSheet));
            // Sheet items follow lab_item_no, putting WBC (1) before HGB (2) whatever the insert
            // order.
            Assert.Equal(new[] { "WBC", "HGB" }, listSheet.ConvertAll(x => x.strLabItemCode));
            listSheet = new IHDLabSheetItemList();
            // The lookup by class name goes through lab_sheet_master's class_name to sheet S2.
            Assert.Equal(0, c.GetLabSheetItemByClassName("生化", ref listSheet));
            Assert.Equal("谷丙转氨酶", Assert.Single(listSheet).strLabItemName);
            Assert.Equal(1, c.GetLabSheetItemByClassName("无", ref listSheet));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strSheetID", T.Fault(() => c.GetLabSheetItem("", ref listSheet)));
        }

        /// <summary>
        /// Items saved for a patient and visit take precedence. With none saved, the items of
        /// interest for the visit's diagnoses come back with code 1.
        /// </summary>
        [Fact]
        public void Selected_report_items_are_saved_and_fall_back_to_diagnosis_items()
        {
            T.Sql("DELETE FROM pat_interest_lab_item; DELETE FROM diagnosis_interest_lab_item; DELETE FROM diagnosis");
            // P1's visit 1 has one named diagnosis and one with an empty description. P2 shares
            // the diagnosis name but must not affect P1.
            T.Sql("INSERT INTO diagnosis (patient_id, visit_id, diagnosis_type, diag_no, diag_desc) VALUES ('P1', 1, 50, 1, '肺炎'), ('P1', 1, 50, 2, ''), ('P2', 1, 50, 1, '肺炎')");
            // The third mapping names a diagnosis no patient has, so its item never appears.
            T.Sql("INSERT INTO diagnosis_interest_lab_item (diagnosis_name, item_name) VALUES ('肺炎', '白细胞'), ('肺炎', 'CRP'), ('糖尿病', '血糖')");
            ILabTestService c = C;
            List<string> list = new List<string>();
            // Nothing is saved yet, so the call returns 1 but still fills the list, sorted, from
            // the diagnosis mapping.
            Assert.Equal(1, c.GetSelectedReportItem("P1", 1, ref list));
            Assert.Equal(new[] { "CRP", "白细胞" }, list);

            // Saving replaces the selection; reading it back returns 0 and the saved names in
            // sorted order.
            Assert.Equal(0, c.SaveSelectedReportItem("P1", 1, new List<string> { "血糖", "ALT" }));
            list = new List<string>();
            Assert.Equal(0, c.GetSelectedReportItem("P1", 1, ref list));
            Assert.Equal(new[] { "ALT", "血糖" }, list);
            // An empty list clears the saved items, so the next read falls back to the diagnosis
            // items again.
            c.SaveSelectedReportItem("P1", 1, new List<string>());
            list = new List<string>();
            Assert.Equal(1, c.GetSelectedReportItem("P1", 1, ref list));
            Assert.Equal(new[] { "CRP", "白细胞" }, list);
            list = new List<string>();
            // A patient with neither saved items nor diagnoses gets 1 and an empty list.
            Assert.Equal(1, c.GetSelectedReportItem("P3", 1, ref list));
            Assert.Empty(list);

            // A null list fails with a plain System.Exception carrying the service's own message,
            // not a parameter exception.
            Assert.Equal("System.Exception: listItemName不能为空", T.Fault(() => c.SaveSelectedReportItem("P1", 1, null)));
            // One empty name rejects the whole list. The count shows not even "x" was saved, and
            // the earlier empty save left no rows.
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strItemName", T.Fault(() => c.SaveSelectedReportItem("P1", 1, new List<string> { "x", "" })));
            Assert.Equal(0, Count("pat_interest_lab_item", "patient_id = @p0", "P1"));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strPatientID", T.Fault(() => c.GetSelectedReportItem(null, 1, ref list)));
        }

        /// <summary>
        /// The reply of GetPrepayments read from the raw SOAP message: Mono's WCF client drops ref double? values of a reply.
        /// </summary>
        private static string Prepayments(string strPatientId, int nVisitId)
        {
            // Builds a SOAP 1.1 request by hand, with a SOAPAction naming the operation under the
            // default contract namespace. The ref inputs are sent as 7 and 8, so a reply that
            // echoes them shows the service left them untouched.
            System.Net.WebClient wc = new System.Net.WebClient();
            wc.Encoding = System.Text.Encoding.UTF8;
            wc.Headers.Add("Content-Type", "text/xml; charset=utf-8");
            wc.Headers.Add("SOAPAction", "\"http://tempuri.org/ILabTestService/GetPrepayments\"");
            string strReply = wc.UploadString(HostFixture.BASE + "LabTestService.svc", "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                + "<GetPrepayments xmlns=\"http://tempuri.org/\"><strPatientId>" + strPatientId + "</strPatientId><nVisitId>" + nVisitId + "</nVisitId>"
                + "<dPrepayments>7</dPrepayments><dTotalCharge>8</dTotalCharge></GetPrepayments></s:Body></s:Envelope>");
            System.Xml.Linq.XElement r = System.Xml.Linq.XElement.Parse(strReply);
            List<string> list = new List<string>();
            foreach (string strName in new[] { "GetPrepaymentsResult", "dPrepayments", "dTotalCharge" })
            {
                // Takes the first element of each name in the contract namespace anywhere in the
                // reply, so the return value and both ref values are found without walking the
                // envelope.
                System.Xml.Linq.XElement e = System.Linq.Enumerable.First(r.Descendants(System.Xml.Linq.XName.Get(strName, "http://tempuri.org/")));
                // An xsi:nil attribute marks a null double?, recorded as "nil" so it differs from
                // an empty value.
                list.Add(e.Attribute(System.Xml.Linq.XName.Get("nil", "http://www.w3.org/2001/XMLSchema-instance")) != null ? "nil" : e.Value);
            }
            // Joined as result, prepayments and total with "|", for example "0|1000|350.5".
            return string.Join("|", list);
        }

        [Fact]
        public void Prepayments_of_an_inpatient()
        {
            T.Sql("DELETE FROM pats_in_hospital");
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, prepayments, total_charges) VALUES ('P1', 2, 1000, 350.5), ('P2', 1, NULL, NULL)");
            Assert.Equal("0|1000|350.5", Prepayments("P1", 2));
            // A row with NULL amounts returns 0 and sends both ref values back as nil, replacing
            // the 7 and 8 that were sent.
            Assert.Equal("0|nil|nil", Prepayments("P2", 1));
            // No row for visit 1, so the call returns 1 and echoes 7 and 8 unchanged.
            Assert.Equal("1|7|8", Prepayments("P1", 1));
            double? dPre = null, dTotal = null;
            // Through the generated channel, only the return code is asserted, not dPre or dTotal.
            Assert.Equal(0, C.GetPrepayments("P1", 2, ref dPre, ref dTotal));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strPatientId", T.Fault(() => C.GetPrepayments("", 1, ref dPre, ref dTotal)));
        }

        /// <summary>
        /// Items are numbered from 1 in argument order under the given template ID, all of class
        /// LABORATORY; no names give an empty list.
        /// </summary>
        private static IHDLabTestTemplateItemList TemplateItems(long lID, params string[] arrName)
        {
            IHDLabTestTemplateItemList list = new IHDLabTestTemplateItemList();
            for (int i = 0; i < arrName.Length; i++)
            {
                list.Add(new IHDLabTestTemplateItem { lLabTestTemplateID = lID, nLabTestItemNo = i + 1, strLabTestItemName = arrName[i], eChargeItemClass = IHDEnumChargeItemClass.LABORATORY });
            }
            return list;
        }

        [Fact]
        public void Templates_are_numbered_inserted_listed_renamed_replaced_and_deleted()
        {
            // Only department D1 is removed and re-added, so other departments' rows stay.
            T.Sql("DELETE FROM lab_test_template_master; DELETE FROM lab_test_template_items; DELETE FROM dept_dict WHERE dept_code = 'D1'");
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name) VALUES ('D1', '内科')");
            ILabTestService c = C;
            long lID = 0, lID2 = 0;
            // Two fetches yield consecutive IDs. lID2 never gets a master row, which the later
            // calls on it rely on.
            Assert.Equal(0, c.FetchNewLabTestTemplateID(ref lID));
            c.FetchNewLabTestTemplateID(ref lID2);
            Assert.Equal(lID + 1, lID2);
            IHDLabTestTemplateMaster clsMaster = new IHDLabTestTemplateMaster { lLabTestTemplateID = lID, strLabTestTemplateName = "入院常规", strCreateDept = "D1", strCreateDoctor = "d1" };
            Assert.Equal(0, c.InsertLabTestTemplate(clsMaster, TemplateItems(lID, "血常规", "尿常规")));

            long lFound = 0;
            Assert.Equal(0, c.GetLabTestTemplateID("D1", "入院常规", ref lFound));
            Assert.Equal(lID, lFound);
            Assert.Equal(1, c.GetLabTestTemplateID("D2", "入院常规", ref lFound));
            IHDLabTestTemplateMasterList listMaster = new IHDLabTestTemplateMasterList();
            Assert.Equal(0, c.GetLabTestTemplateMasterList("D1", ref listMaster));
            // The department name comes from dept_dict by the template's strCreateDept.
            Assert.Equal("内科", Assert.Single(listMaster).strDeptName);
            IHDLabTestTemplateItemList listItem = new IHDLabTestTemplateItemList();
            Assert.Equal(0, c.GetLabTestTemplateItemList(lID, ref listItem));
            Assert.Equal(new[] { "血常规", "尿常规" }, listItem.ConvertAll(x => x.strLabTestItemName));
            Assert.Equal(IHDEnumChargeItemClass.LABORATORY, listItem[0].eChargeItemClass);

            Assert.Equal(0, c.UpdateLabTestTemplateMasterName(lID, "常规"));
            // Renaming an ID that has no master returns 1.
            Assert.Equal(1, c.UpdateLabTestTemplateMasterName(lID2, "常规"));
            Assert.Equal(0, c.UpdateLabTestTemplateItem(lID, TemplateItems(lID, "肝功")));
            Assert.Equal(0, c.UpdateLabTestTemplate(lID, "新常规", TemplateItems(lID, "肾功", "血脂")));
            // Without a master, the combined update returns 1. Yet the count below finds one item
            // row for lID2, so the items are written even when the rename finds nothing.
            Assert.Equal(1, c.UpdateLabTestTemplate(lID2, "无", TemplateItems(lID2, "x")));
            listItem = new IHDLabTestTemplateItemList();
            c.GetLabTestTemplateItemList(lID, ref listItem);
            Assert.Equal(new[] { "肾功", "血脂" }, listItem.ConvertAll(x => x.strLabTestItemName));
            Assert.Equal(0, c.GetLabTestTemplateID("D1", "新常规", ref lFound));
            Assert.Equal(1, Count("lab_test_template_items", "lab_test_template_id = @p0", lID2));

            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strLabTestTemplateName", T.Fault(() => c.UpdateLabTestTemplateMasterName(lID, "")));
            // An item with no template ID set fails. The following count shows the two items from
            // the last replace were kept.
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsLabTestTemplateItem.lLabTestTemplateID", T.Fault(() => c.UpdateLabTestTemplateItem(lID, new IHDLabTestTemplateItemList { new IHDLabTestTemplateItem() })));
            Assert.Equal(2, Count("lab_test_template_items", "lab_test_template_id = @p0", lID));
            clsMaster.strLabTestTemplateName = null;
            // With an empty item list, the master's null name is what fails.
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsLabTestTemplateMaster.strLabTestTemplateName", T.Fault(() => c.InsertLabTestTemplate(clsMaster, TemplateItems(lID))));

            // Deleting removes master and items, so both lists then return 1; deleting the same ID
            // again still returns 0.
            Assert.Equal(0, c.DeleteLabTestTemplate(lID));
            Assert.Equal(1, c.GetLabTestTemplateItemList(lID, ref listItem));
            Assert.Equal(1, c.GetLabTestTemplateMasterList("D1", ref listMaster));
            Assert.Equal(0, c.DeleteLabTestTemplate(lID));
        }
    }
}
