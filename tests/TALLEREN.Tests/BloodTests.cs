/*
 * Drives the blood service through a client for IBloodService backed by BloodService, checking
 * return codes, read-back data and the fault text for invalid parameters. Each test first calls
 * Clear so it starts from the same empty tables, then seeds the rows it needs by SQL. The asserts
 * use 0 for success and 1 when nothing matched or the target does not exist, and several cases
 * check that a refused multi-row write leaves none of its rows behind.
 */
using System;
using TALLEREN.DataModel;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;

namespace TALLEREN.Tests
{
    /// <summary>
    /// These tests share database tables, so they sit in the host collection, where xUnit runs
    /// tests one at a time.
    /// </summary>
    [Collection("host")]
    public class BloodTests
    {
        /// <summary>
        /// A fixed timestamp gives applies, matches and receipts known dates, and DAY.AddDays(-1)
        /// gives a known earlier one.
        /// </summary>
        private static readonly DateTime DAY = new DateTime(2026, 4, 1, 8, 0, 0);

        private static IBloodService Client()
        {
            return T.Client<IBloodService>(typeof(BloodService));
        }

        private static void Clear()
        {
            // Covers every table these tests touch, including the dictionary, patient and
            // department tables that other rows are read against.
            T.Sql("DELETE FROM blood_apply; DELETE FROM blood_capacity; DELETE FROM apply_check_item; DELETE FROM apply_check_item_dict;"
                + " DELETE FROM blood_transfusion; DELETE FROM blood_match; DELETE FROM blood_rec; DELETE FROM pat_master_index; DELETE FROM dept_dict");
        }

        private static IHDPatBloodCapacity Cap(string strApplyNum, string strSub, double dCapacity)
        {
            // Every capacity built here starts in the PLANNED using state.
            return new IHDPatBloodCapacity { strApplyNum = strApplyNum, strMatchSubNum = strSub, dTransCapacity = dCapacity, eBloodUsingState = IHDEnumBloodUsingState.PLANNED };
        }

        private static IHDPatBloodTest Test(string strApplyNum, string strCheckName, string strResult)
        {
            return new IHDPatBloodTest { strApplyNum = strApplyNum, strPatientID = "P1", strCheckName = strCheckName, strCheckResult = strResult };
        }

        [Fact]
        public void Blood_applies_are_numbered_created_read_and_updated()
        {
            Clear();
            IBloodService c = Client();
            string strNum1 = null, strNum2 = null;
            // Two fetches in a row must give numbers that parse as long and differ by exactly one.
            Assert.Equal(0, c.FetchNewBloodApplyNum(ref strNum1));
            Assert.Equal(0, c.FetchNewBloodApplyNum(ref strNum2));
            Assert.Equal(long.Parse(strNum1) + 1, long.Parse(strNum2));

            // A stale capacity with sub number 9 is seeded for A1; after creation only sub 1
            // remains, so creating an apply replaces that apply's existing capacities.
            T.Sql("INSERT INTO blood_capacity (apply_num, match_sub_num) VALUES ('A1', '9')");
            IHDPatBloodApply apply = new IHDPatBloodApply
            {
                strApplyNum = "A1", strPatientID = "P1", strPatName = "Zhang", strPatBloodGroup = "A", bBloodTypeRH = true, dBloodSum = 200,
                dtApplyDate = DAY, strDoctor = "doc1", nHematin = 90
            };
            Assert.Equal(0, c.CreatePatBloodApply(apply, new IHDPatBloodCapacityList { Cap("A1", "1", 200) }, new IHDPatBloodTestList { Test("A1", "HIV", "neg") }));
            IHDPatBloodApply got = null;
            Assert.Equal(0, c.GetPatBloodApply("A1", ref got));
            Assert.Equal("Zhang", got.strPatName);
            Assert.Equal(true, got.bBloodTypeRH);
            Assert.Equal(200, got.dBloodSum);
            Assert.Equal(90, got.nHematin);
            IHDPatBloodCapacityList caps = new IHDPatBloodCapacityList();
            Assert.Equal(0, c.GetPatBloodCapacity("A1", ref caps));
            Assert.Equal("1", Assert.Single(caps).strMatchSubNum);
            // An unknown apply number returns 1 rather than throwing.
            Assert.Equal(1, c.GetPatBloodApply("none", ref got));

            Assert.Equal(0, c.InsertPatBloodApply(new IHDPatBloodApply { strApplyNum = "A2", strPatientID = "P1", dtApplyDate = DAY.AddDays(-1), strPrice = "9" }));
            IHDBasicPatBloodApplyList basic = new IHDBasicPatBloodApplyList();
            Assert.Equal(0, c.GetBasicPatBloodApply("P1", ref basic));
            // Both of P1's applies come back, A1 (dated DAY) before A2 (a day earlier), and the
            // basic rows carry the doctor.
            Assert.Equal(new[] { "A1", "A2" }, basic.ConvertAll(x => x.strApplyNum));
            Assert.Equal("doc1", basic[0].strDoctor);
            basic = new IHDBasicPatBloodApplyList();
            Assert.Equal(1, c.GetBasicPatBloodApply("P9", ref basic));

            apply.strDoctor = "doc2";
            Assert.Equal(0, c.UpdatePatBloodApply(apply));
            c.GetPatBloodApply("A1", ref got);
            Assert.Equal("doc2", got.strDoctor);
            Assert.Equal(1, c.UpdatePatBloodApply(new IHDPatBloodApply { strApplyNum = "A9" }));

            // Re-saving with two capacities replaces the one from creation, so subs 1 and 2 read
            // back as 300 and 100; the HIV result changes to pos.
            Assert.Equal(0, c.UpdatePatBloodApplyInfo(apply, new IHDPatBloodCapacityList { Cap("A1", "1", 300), Cap("A1", "2", 100) },
                new IHDPatBloodTestList { Test("A1", "HIV", "pos") }));
            caps = new IHDPatBloodCapacityList();
            c.GetPatBloodCapacity("A1", ref caps);
            Assert.Equal(new double?[] { 300, 100 }, caps.ConvertAll(x => x.dTransCapacity));
            // SET patient_id = patient_id changes nothing; the WHERE clause picks only an A1 row
            // whose result is now pos, and one such row is expected.
            Assert.Equal(1, T.Sql("UPDATE apply_check_item SET patient_id = patient_id WHERE apply_num = 'A1' AND check_result = 'pos'"));
            // For an apply number that does not exist the call returns 1, and the capacity passed
            // with it is not stored either, as the read of A9 shows.
            Assert.Equal(1, c.UpdatePatBloodApplyInfo(new IHDPatBloodApply { strApplyNum = "A9" }, new IHDPatBloodCapacityList { Cap("A9", "1", 1) },
                new IHDPatBloodTestList()));
            caps = new IHDPatBloodCapacityList();
            Assert.Equal(1, c.GetPatBloodCapacity("A9", ref caps));

            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strApplyNum", T.Fault(() => c.InsertPatBloodApply(new IHDPatBloodApply { strPatientID = "P1" })));
            // A test item without a check name fails the whole creation: afterwards A3 cannot be
            // read, so the apply row was not kept.
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strCheckName", T.Fault(() => c.CreatePatBloodApply(new IHDPatBloodApply { strApplyNum = "A3", strPatientID = "P1" },
                new IHDPatBloodCapacityList(), new IHDPatBloodTestList { Test("A3", null, "x") })));
            Assert.Equal(1, c.GetPatBloodApply("A3", ref got));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strApplyNum", T.Fault(() => c.GetPatBloodApply(null, ref got)));
        }

        [Fact]
        public void Blood_capacities_are_inserted_read_and_deleted()
        {
            Clear();
            IBloodService c = Client();
            Assert.Equal(0, c.InsertPatBloodCapacity(new IHDPatBloodCapacityList { Cap("A3", "2", 50), Cap("A3", "1", 150) }));
            IHDPatBloodCapacityList caps = new IHDPatBloodCapacityList();
            Assert.Equal(0, c.GetPatBloodCapacity("A3", ref caps));
            // Inserted as sub 2 then sub 1, the capacities read back ordered 1, 2.
            Assert.Equal(new[] { "1", "2" }, caps.ConvertAll(x => x.strMatchSubNum));
            Assert.Equal(IHDEnumBloodUsingState.PLANNED, caps[0].eBloodUsingState);
            Assert.Equal(0, c.DeletePatBloodCapacity("A3"));
            caps = new IHDPatBloodCapacityList();
            Assert.Equal(1, c.GetPatBloodCapacity("A3", ref caps));
            // Deleting when no rows are left still returns 0, unlike DeleteBloodTransfusion, which
            // returns 1 the second time.
            Assert.Equal(0, c.DeletePatBloodCapacity("A3"));

            // Only the second capacity lacks a sub number, yet the read that follows returns 1, so
            // the valid first item was not kept either.
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strMatchSubNum", T.Fault(() => c.InsertPatBloodCapacity(new IHDPatBloodCapacityList { Cap("A3", "1", 1), Cap("A3", null, 1) })));
            Assert.Equal(1, c.GetPatBloodCapacity("A3", ref caps));
            // An empty string counts as a missing apply number.
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strApplyNum", T.Fault(() => c.DeletePatBloodCapacity("")));
        }

        [Fact]
        public void Blood_tests_list_the_whole_dictionary_and_are_inserted_and_updated()
        {
            Clear();
            IBloodService c = Client();
            IHDBloodTestQry q = new IHDBloodTestQry { strApplyNum = "A4" };
            IHDPatBloodTestList list = new IHDPatBloodTestList();
            // With the check-item dictionary still empty, the list read returns 1.
            Assert.Equal(1, c.GetPatBloodTestAllList(q, ref list));
            T.Sql("INSERT INTO apply_check_item_dict (serial_no, check_name) VALUES (1, 'HIV'), (2, 'HBV')");
            Assert.Equal(0, c.InsertPatBloodTest(new IHDPatBloodTestList { Test("A4", "HIV", "neg"), Test("A5", "HBV", "neg") }));
            Assert.Equal(0, c.GetPatBloodTestAllList(q, ref list));
            // The list for A4 holds one row per dictionary entry: HIV with A4's result, HBV with a
            // null result because only A5 has one, and both rows carry A4's apply number.
            Assert.Equal(new[] { "HIV", "HBV" }, list.ConvertAll(x => x.strCheckName));
            Assert.Equal(new[] { "neg", null }, list.ConvertAll(x => x.strCheckResult));
            Assert.Equal(new[] { "A4", "A4" }, list.ConvertAll(x => x.strApplyNum));

            Assert.Equal(0, c.UpdatePatBloodTest("A4", new IHDPatBloodTestList { Test("A4", "HIV", "pos") }));
            list = new IHDPatBloodTestList();
            c.GetPatBloodTestAllList(q, ref list);
            Assert.Equal("pos", list[0].strCheckResult);
            // Each item must carry its own apply number; the one passed as the first argument does
            // not fill it in.
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strApplyNum", T.Fault(() => c.UpdatePatBloodTest("A4", new IHDPatBloodTestList { Test(null, "HIV", "x") })));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsBloodTestQry", T.Fault(() => c.GetPatBloodTestAllList(null, ref list)));
        }

        [Fact]
        public void Transfusions_are_inserted_read_and_deleted()
        {
            Clear();
            IBloodService c = Client();
            Assert.Equal(0, c.InsertBloodTransfusion(new IHDBloodTransfusion { strPatientId = "P1", nVisitId = 1, nWholeBlood = 2, dPlasma2 = 1.5, strOtherBloodName = "X" }));
            IHDBloodTransfusion got = null;
            Assert.Equal(0, c.GetBloodTransfusion("P1", 1, ref got));
            Assert.Equal(2, got.nWholeBlood);
            Assert.Equal(1.5, got.dPlasma2);
            got = null;
            // A visit with no record returns 1 and leaves the ref argument null.
            Assert.Equal(1, c.GetBloodTransfusion("P1", 2, ref got));
            Assert.Null(got);
            Assert.Equal(0, c.DeleteBloodTransfusion("P1", 1));
            // A second delete of the same visit finds nothing and returns 1.
            Assert.Equal(1, c.DeleteBloodTransfusion("P1", 1));
            // An insert without a visit ID is refused with a fault.
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: nVisitId", T.Fault(() => c.InsertBloodTransfusion(new IHDBloodTransfusion { strPatientId = "P1" })));
        }

        [Fact]
        public void Blood_match_and_receive_info_of_a_patient()
        {
            Clear();
            IBloodService c = Client();
            // The patient and department rows are seeded because the match and receipt results are
            // expected to carry the patient and department names.
            T.Sql("INSERT INTO pat_master_index (patient_id, name) VALUES ('P1', 'Zhang')");
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name) VALUES ('D1', 'Medicine')");
            // M2 is inserted first but dated DAY, M1 second and dated a day earlier; M1 is
            // expected first in the result.
            T.Sql("INSERT INTO blood_match (patient_id, dept_code, match_sheet_id, blood_id, match_result, match_date) VALUES"
                + " ('P1', 'D1', 'M2', 'B2', 'ok', @p0), ('P1', 'D1', 'M1', 'B1', 'ok', @p1)", DAY, DAY.AddDays(-1));
            T.Sql("INSERT INTO blood_rec (patient_id, blood_id, dept_code, blood_capacity, blood_out_date) VALUES ('P1', 'B1', 'D1', 200, @p0)", DAY);
            IHDBloodMatchInfoList match = new IHDBloodMatchInfoList();
            Assert.Equal(0, c.SearchBloodMatchInfo("P1", ref match));
            Assert.Equal(new[] { "M1", "M2" }, match.ConvertAll(x => x.strMatchSheetID));
            Assert.Equal("Zhang", match[0].strPatientName);
            Assert.Equal("Medicine", match[0].strDeptName);
            match = new IHDBloodMatchInfoList();
            Assert.Equal(1, c.SearchBloodMatchInfo("P9", ref match));
            IHDBloodRecInfoList rec = new IHDBloodRecInfoList();
            Assert.Equal(0, c.SearchBloodRecInfo("P1", ref rec));
            Assert.Equal(200, Assert.Single(rec).dBloodCapacity);
            Assert.Equal("Zhang", rec[0].strPatientName);
            rec = new IHDBloodRecInfoList();
            Assert.Equal(1, c.SearchBloodRecInfo("P9", ref rec));
            // A null patient ID is refused with a fault naming strPatientID.
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strPatientID", T.Fault(() => c.SearchBloodRecInfo(null, ref rec)));
        }
    }
}
