/*
 * Integration tests for INurseDispService that run against a shared database: each test first
 * empties the tables it touches with SQL, seeds rows where needed, then drives the service through
 * save, search, update and delete calls and checks both return codes and contents. List searches
 * return 0 when rows come back and 1 when none match, while the count methods return 0 even for a
 * zero count. Rejected input is checked by looking for a field name or message text in what
 * T.Fault returns. Every test builds its data around the fixed day DAY, so expected values can be
 * traced hour by hour.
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
    /// xUnit runs the tests of one collection one after another, so these tests, which clear and
    /// refill the same tables, do not overlap.
    /// </summary>
    [Collection("host")]
    public class NurseDispTests
    {
        /// <summary>
        /// The tenth of the month, so Signs renders it as 10 and the day before as 9; time points
        /// are built by adding hours to it.
        /// </summary>
        private static readonly DateTime DAY = new DateTime(2026, 3, 10);
        /// <summary>
        /// One empty instance is passed to each save below that takes an IHDActIndexTempList; the
        /// tests never assert on the act output those saves fill.
        /// </summary>
        private static readonly IHDActIndexTempList NO_ACT = new IHDActIndexTempList();

        /// <summary>
        /// Every test calls this once and sends all its calls through the returned service.
        /// </summary>
        private static INurseDispService Client()
        {
            return T.Client<INurseDispService>(typeof(NurseDispService));
        }

        /// <summary>
        /// Visit is always 1 and units always "u"; the time point is dtDay plus nHour, so
        /// Sign("P1", DAY, 16, ...) records 16:00 on day 10 under recording date DAY.
        /// </summary>
        private static IHDVitalSignsRec Sign(string strPat, DateTime dtDay, int nHour, string strSign, double dValue)
        {
            return new IHDVitalSignsRec { strPatientID = strPat, nVisitID = 1, dtRecodingDate = dtDay, dtTimePoint = dtDay.AddHours(nHour), strVitalSigns = strSign, dVitalSignsValues = dValue, strUnits = "u" };
        }

        private static List<string> Signs(IHDVitalSignsRecList list)
        {
            // Renders each row as patient/day-of-month/sign=value, e.g. "P1/10/体温=37.5"; Value
            // needs a recording date on every returned row, and the expected strings assume a
            // culture that writes a dot as decimal separator.
            return list.ConvertAll(x => x.strPatientID + "/" + x.dtRecodingDate.Value.Day + "/" + x.strVitalSigns + "=" + x.dVitalSignsValues);
        }

        [Fact]
        public void Vital_signs_are_inserted_saved_listed_and_deleted()
        {
            // Both tables start empty so every count and list below is exact.
            T.Sql("DELETE FROM vital_signs_rec; DELETE FROM customize_sign_info");
            INurseDispService c = Client();
            IHDActIndexInfoList act = new IHDActIndexInfoList();
            // Five rows: two day-10 体温 readings for P1 at 8:00 and 16:00, a day-9 大便次数, a day-8
            // 体温, and one 体温 for P2.
            Assert.Equal(0, c.InsertPatVitalSignsRec(new IHDVitalSignsRecList { Sign("P1", DAY, 8, "体温", 37.5), Sign("P1", DAY, 16, "体温", 38.5),
                Sign("P1", DAY.AddDays(-1), 8, "大便次数", 2), Sign("P1", DAY.AddDays(-2), 8, "体温", 36.5), Sign("P2", DAY, 8, "体温", 39) }));

            // by query object, by date range, max and min per sign
            IHDVitalSignsRecList list = new IHDVitalSignsRecList();
            Assert.Equal(0, c.GetPatVitalSignsRecList(new IHDVitalSignsQry { strPatientID = "P1", strVitalSigns = "体温" }, ref list));
            // Three rows: P1's two day-10 readings and the day-8 one; the 大便次数 row and P2's row
            // are filtered out.
            Assert.Equal(3, list.Count);
            list = new IHDVitalSignsRecList();
            Assert.Equal(0, c.GetPatVitalSignsRecListByDate("P1", 1, DAY.AddDays(-1), DAY, ref list));
            // Rows come back in date order, so the day-9 row precedes both day-10 rows.
            Assert.Equal(new[] { "P1/9/大便次数=2", "P1/10/体温=37.5", "P1/10/体温=38.5" }, Signs(list));
            // Nothing is stored under visit 2, so the call returns 1.
            Assert.Equal(1, c.GetPatVitalSignsRecListByDate("P1", 2, DAY, DAY, ref list));
            string strMax = null, strMin = null;
            Assert.Equal(0, c.GetMaxVitalSignsValue("P1", 1, DAY.AddDays(-2), DAY, ref strMax));
            // Over days 8 to 10 the 体温 readings are 36.5, 37.5 and 38.5, so the max is 38.5; the
            // single 大便次数 row gives 2 for both max and min.
            Assert.Equal("体温:38.5;大便次数:2", strMax);
            Assert.Equal(0, c.GetMinVitalSignsValue("P1", 1, DAY.AddDays(-2), DAY, ref strMin));
            Assert.Equal("体温:36.5;大便次数:2", strMin);
            Assert.Equal(1, c.GetMaxVitalSignsValue("P9", 1, DAY, DAY, ref strMax));
            // strMax held the previous result, so this shows the service writes an empty string
            // when nothing is found.
            Assert.Equal("", strMax);

            // patient list: the stool count is read from the day before, other signs from the day; the caller's list loses the moved items
            IHDVitalSignQry q = new IHDVitalSignQry { dtRecodingDate = DAY, strListVitalSigns = new List<string> { "体温", "大便次数" } };
            q.clsListPatientAndVisitId.Add(new IHDPatientAndVisitId { strPatientId = "P1", nVisitId = 1 });
            q.clsListPatientAndVisitId.Add(new IHDPatientAndVisitId { strPatientId = "P2", nVisitId = 1 });
            list = new IHDVitalSignsRecList();
            Assert.Equal(0, c.GetPatVitalSignsRecListByPatientList(q, ref list));
            // Rows read for the day itself come first, then the row read from the day before.
            Assert.Equal(new[] { "P1/10/体温=37.5", "P1/10/体温=38.5", "P2/10/体温=39", "P1/9/大便次数=2" }, Signs(list));
            // with only count items asked for, the day's query runs without an item filter
            q.strListVitalSigns = new List<string> { "大便次数" };
            list = new IHDVitalSignsRecList();
            Assert.Equal(0, c.GetPatVitalSignsRecListByPatientList(q, ref list));
            // Four rows: P1's 37.5 and 38.5 and P2's 39 from the unfiltered day query, plus the
            // 大便次数 from day 9.
            Assert.Equal(4, list.Count);

            // save: the day is replaced and the day before keeps the rows not sent again; save with deletes; update only inserts
            Assert.Equal(0, c.SavePatVitalSignsRec("P1", 1, DAY, new IHDVitalSignsRecList { Sign("P1", DAY, 8, "体温", 36.8) }, NO_ACT, ref act));
            list = new IHDVitalSignsRecList();
            c.GetPatVitalSignsRecListByDate("P1", 1, DAY.AddDays(-2), DAY, ref list);
            // The day's 37.5 and 38.5 are gone and only 36.8 remains for day 10, while the day-8
            // and day-9 rows are untouched.
            Assert.Equal(new[] { "P1/8/体温=36.5", "P1/9/大便次数=2", "P1/10/体温=36.8" }, Signs(list));
            // The delete entity carries no date, and both P1 体温 rows, 36.5 on day 8 and 36.8 on
            // day 10, disappear.
            Assert.Equal(0, c.SaveVitalSignsRec(new IHDVitalSignsRecList { Sign("P1", DAY, 12, "脉搏", 80) },
                new IHDVitalSignsRecList { new IHDVitalSignsRec { strPatientID = "P1", nVisitID = 1, strVitalSigns = "体温" } }, NO_ACT, ref act));
            Assert.Equal(0, c.UpdatePatVitalSignsRec(new IHDVitalSignsRecList { Sign("P1", DAY, 12, "脉搏", 80) }, NO_ACT, ref act));
            list = new IHDVitalSignsRecList();
            c.GetPatVitalSignsRecListByDate("P1", 1, DAY.AddDays(-2), DAY, ref list);
            // Update adds a second 脉搏 row identical to the first instead of changing it.
            Assert.Equal(new[] { "P1/9/大便次数=2", "P1/10/脉搏=80", "P1/10/脉搏=80" }, Signs(list));
            // No visit id is given, yet both 脉搏 rows are removed.
            Assert.Equal(0, c.DeletePatVitalSignsRecByEntity(new IHDVitalSignsRec { strPatientID = "P1", strVitalSigns = "脉搏" }));
            Assert.Equal(0, c.DeletePatVitalSignsRec("P2", 1, DAY.AddHours(5)));
            Assert.Equal(0, c.DeletePatVitalSignsRec("P1", 1, DAY.AddDays(-1)));
            // An empty query matches everything, so the return of 1 means the table is now empty.
            Assert.Equal(1, c.GetPatVitalSignsRecList(new IHDVitalSignsQry(), ref list));

            // vital signs with customised signs: the return value is the number of customised signs found
            T.Sql("INSERT INTO vital_signs_rec (patient_id, visit_id, recoding_date, vital_signs, vital_signs_values) VALUES ('P1', 1, @p0, '体温', 37)", DAY);
            // Three customised rows: one inside the queried range for visit 1, one for visit 2 on
            // the same day, and one five days back, outside the range.
            T.Sql("INSERT INTO customize_sign_info (patient_id, visit_id, recoding_date, vital_signs, vital_signs_values) VALUES"
                + " ('P1', 1, @p0, '血糖', 6.1), ('P1', 2, @p0, '身高', 170), ('P1', 1, @p1, '血糖', 5)", DAY, DAY.AddDays(-5));
            list = new IHDVitalSignsRecList();
            IHDActDetailQuery aq = new IHDActDetailQuery { strObjectID = "P1", dtActTimeFrom = DAY.AddDays(-1), dtActTimeTo = DAY };
            // The count of 2 is 6.1 and 170: the visit-2 row is included and the day-5 row is not;
            // ordinary signs are listed before customised ones.
            Assert.Equal(2, c.GetVitalSignAndCustomizeSignInfo(aq, new List<string>(), new IHDActIndexInfoList(), ref list));
            Assert.Equal(new[] { "P1/10/体温=37", "P1/10/血糖=6.1", "P1/10/身高=170" }, Signs(list));
            list = new IHDVitalSignsRecList();
            // Naming one sign in the string list narrows the customised rows, dropping the count
            // from 2 to 1.
            Assert.Equal(1, c.GetVitalSignAndCustomizeSignInfo(aq, new List<string> { "身高" }, new IHDActIndexInfoList(), ref list));

            Assert.Contains("strPatientID", T.Fault(() => c.InsertPatVitalSignsRec(new IHDVitalSignsRecList { new IHDVitalSignsRec { strVitalSigns = "体温" } })));
            // The delete's parameter is named strPatID, and the message uses that name.
            Assert.Contains("strPatID", T.Fault(() => c.DeletePatVitalSignsRec(null, 1, DAY)));
        }

        [Fact]
        public void Critical_and_special_records_and_plans_are_saved_searched_and_deleted()
        {
            // Empties the three tables so searches below see only this test's rows.
            T.Sql("DELETE FROM critical_nurserecord_sheet; DELETE FROM special_nurserecord; DELETE FROM illpatient_nurserecord_plan");
            INurseDispService c = Client();
            IHDActIndexInfoList act = new IHDActIndexInfoList();
            long lNew = 0;
            Assert.Equal(0, c.FetchNewCriticalNurseSheetID(ref lNew));
            // Only positivity is checked; the number is then used as the serial of the second
            // record.
            Assert.True(lNew > 0);

            // The first record has no serial and the second takes lNew, so one save covers both
            // kinds.
            IHDCriticalNurseRecordSheetList crit = new IHDCriticalNurseRecordSheetList {
                new IHDCriticalNurseRecord { strPatientID = "P1", nVisitID = 1, dtRecordTime = DAY, dTemperature = 38.2, strConscious = "clear", chStatus = 'S' },
                new IHDCriticalNurseRecord { lSerialNo = lNew, strPatientID = "P1", nVisitID = 1, dtRecordTime = DAY.AddHours(2), dSPO2 = 95 } };
            Assert.Equal(0, c.SaveCriticalNurseRecordSheet(crit, NO_ACT, ref act));
            crit[1].dSPO2 = 97;
            // Saving the second record again with a changed SPO2 leaves two rows, not three, so a
            // known serial updates its row.
            Assert.Equal(0, c.SaveCriticalNurseRecordSheet(new IHDCriticalNurseRecordSheetList { crit[1] }, NO_ACT, ref act));
            IHDCriticalNurseRecordSheetList found = new IHDCriticalNurseRecordSheetList();
            Assert.Equal(0, c.SearchCriticalNurseRecordSheet(new IHDCriticalNurseRecordSheetQry { strPatientID = "P1", nVisitID = 1, dtStartTime = DAY }, ref found));
            Assert.Equal(2, found.Count);
            // Results are in record-time order: the DAY record before the DAY+2h one.
            Assert.Equal(38.2, found[0].dTemperature);
            Assert.Equal('S', found[0].chStatus);
            Assert.Equal(97, found[1].dSPO2);
            // found[0] was saved without a serial and can still be deleted, so the save gave it
            // one.
            Assert.Equal(0, c.DeleteCriticalNurseRecordSheet(new IHDCriticalNurseRecordSheetList { found[0] }));
            found = new IHDCriticalNurseRecordSheetList();
            // With only an end time of 1:00, just the deleted DAY record could match; the 2:00
            // record is past the end, so 1 confirms the deletion.
            Assert.Equal(1, c.SearchCriticalNurseRecordSheet(new IHDCriticalNurseRecordSheetQry { dtEndTime = DAY.AddHours(1) }, ref found));
            Assert.Contains("InvalidOperationException", T.Fault(() => c.DeleteCriticalNurseRecordSheet(new IHDCriticalNurseRecordSheetList { new IHDCriticalNurseRecord() })));
            Assert.Contains("strPatientID", T.Fault(() => c.SaveCriticalNurseRecordSheet(new IHDCriticalNurseRecordSheetList { new IHDCriticalNurseRecord() }, NO_ACT, ref act)));

            // special records: save, search, print flag, delete
            IHDSpecialNurseRecordList spec = new IHDSpecialNurseRecordList {
                new IHDSpecialNurseRecord { strPatientId = "P1", nVisitId = 1, dtRecordTime = DAY, strOrderText = "NS 500ml", dDosage = 500, nPrintFlag = 0 } };
            Assert.Equal(0, c.SaveSpecialNurseRecord(spec, NO_ACT, ref act));
            IHDSpecialNurseRecordList specFound = new IHDSpecialNurseRecordList();
            Assert.Equal(0, c.SearchSpecialNurseRecord(new IHDSpecialNurseRecordQry { strPatientID = "P1" }, ref specFound));
            Assert.Equal("NS 500ml", Assert.Single(specFound).strOrderText);
            // The print flag is set through the list of serials read back by the search.
            Assert.Equal(0, c.UpdateSpecialNurseRecordPrintFlag(new List<long> { specFound[0].lSerialNo.Value }));
            specFound = new IHDSpecialNurseRecordList();
            c.SearchSpecialNurseRecord(new IHDSpecialNurseRecordQry { strPatientID = "P1" }, ref specFound);
            Assert.Equal(1, specFound[0].nPrintFlag);
            // A batch holding one good record and one without a serial is rejected with the
            // serial-number message.
            Assert.Contains("序列号不能为空", T.Fault(() => c.DeleteSpecialNurseRecord(new IHDSpecialNurseRecordList { specFound[0], new IHDSpecialNurseRecord() })));
            Assert.Equal(0, c.DeleteSpecialNurseRecord(specFound));
            specFound = new IHDSpecialNurseRecordList();
            // After the delete the patient has no special records, so the search returns 1.
            Assert.Equal(1, c.SearchSpecialNurseRecord(new IHDSpecialNurseRecordQry { strPatientID = "P1" }, ref specFound));

            // ill patient plans: save gives numbers, update, search, delete
            IHDIllPatientNurseRecordPlanList plans = new IHDIllPatientNurseRecordPlanList {
                new IHDIllPatientNurseRecordPlan { strPatientId = "P1", nVisitId = 1, dtRecordTime = DAY, strCareDiagnose = "risk of falls" } };
            Assert.Equal(0, c.SaveIllPatientNurseRecordPlan(plans, NO_ACT, ref act));
            IHDIllPatientNurseRecordPlanList planFound = new IHDIllPatientNurseRecordPlanList();
            Assert.Equal(0, c.SearchIllPatientNurseRecordPlan(new IHDIllPatientNurseRecordPlanQry { strPatientId = "P1", nVisitId = 1 }, ref planFound));
            IHDIllPatientNurseRecordPlan plan = Assert.Single(planFound);
            // The plan was saved without a serial and the search shows one was assigned.
            Assert.True(plan.lSerialNo > 0);
            plan.strCareMeasures = "bed rails";
            Assert.Equal(0, c.UpdateIllPatientNurseRecordPlan(new IHDIllPatientNurseRecordPlanList { plan }));
            planFound = new IHDIllPatientNurseRecordPlanList();
            // No visit id in this query, and the updated plan is still found.
            c.SearchIllPatientNurseRecordPlan(new IHDIllPatientNurseRecordPlanQry { strPatientId = "P1" }, ref planFound);
            Assert.Equal("bed rails", planFound[0].strCareMeasures);
            // Update names the missing lSerialNo, while delete below fails with the same
            // serial-number message as special records.
            Assert.Contains("lSerialNo", T.Fault(() => c.UpdateIllPatientNurseRecordPlan(new IHDIllPatientNurseRecordPlanList { new IHDIllPatientNurseRecordPlan() })));
            Assert.Contains("序列号不能为空", T.Fault(() => c.DeleteIllPatientNurseRecordPlan(new IHDIllPatientNurseRecordPlanList { new IHDIllPatientNurseRecordPlan() })));
            Assert.Equal(0, c.DeleteIllPatientNurseRecordPlan(planFound));
            planFound = new IHDIllPatientNurseRecordPlanList();
            Assert.Equal(1, c.SearchIllPatientNurseRecordPlan(new IHDIllPatientNurseRecordPlanQry { strPatientId = "P1" }, ref planFound));
        }

        [Fact]
        public void Normal_records_sheets_and_image_sheets()
        {
            // Clears vital_signs_rec as well because the discharge and death time points are
            // seeded there.
            T.Sql("DELETE FROM normal_nurserecord_summary; DELETE FROM normal_nurserecord_sheet; DELETE FROM nurserecord_imagesheet; DELETE FROM special_nurserecord;"
                + " DELETE FROM pat_master_index; DELETE FROM pats_in_hospital; DELETE FROM pat_visit; DELETE FROM adt_log; DELETE FROM vital_signs_rec");
            T.Sql("INSERT INTO pat_master_index (patient_id, name) VALUES ('P1', 'Zhang')");
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, bed_no) VALUES ('P1', 1, 'W1', 3)");
            T.Sql("INSERT INTO pat_visit (patient_id, visit_id, admission_date_time) VALUES ('P1', 1, @p0)", DAY.AddDays(-3));
            T.Sql("INSERT INTO adt_log (patient_id, visit_id, log_date_time, action) VALUES ('P1', 1, @p0, @p1)", DAY.AddDays(-3), (int)IHDEnumPatStatusChg.ADMISSION);
            // Each of the two signs is stored at DAY and DAY+3h, so choosing the first or last
            // time point gives different answers.
            T.Sql("INSERT INTO vital_signs_rec (patient_id, visit_id, time_point, vital_signs) VALUES ('P1', 1, @p0, '出院'), ('P1', 1, @p1, '出院'),"
                + " ('P1', 1, @p0, '死亡'), ('P1', 1, @p1, '死亡')", DAY, DAY.AddHours(3));
            INurseDispService c = Client();
            IHDActIndexInfoList act = new IHDActIndexInfoList();

            Assert.Equal(0, c.SaveNormalNurseRecord(new IHDNormalNurseRecord { strPatientId = "P1", nVisitId = 1, strSkin = "intact", nPrintIndicator = 0 }, NO_ACT, ref act));
            Assert.Equal(0, c.SaveNormalNurseRecord(new IHDNormalNurseRecord { strPatientId = "P1", nVisitId = 1, strSkin = "dry" }, NO_ACT, ref act));
            // Each missing key is named in the message: patient id here, visit id on the next
            // line.
            Assert.Contains("strPatientId不能为空", T.Fault(() => c.SaveNormalNurseRecord(new IHDNormalNurseRecord { nVisitId = 1 }, NO_ACT, ref act)));
            Assert.Contains("nVisitId不能为空", T.Fault(() => c.SaveNormalNurseRecord(new IHDNormalNurseRecord { strPatientId = "P1" }, NO_ACT, ref act)));

            IHDNormalNurseRecordSheetList sheets = new IHDNormalNurseRecordSheetList {
                new IHDNormalNurseRecordSheet { strPatientId = "P1", nVisitId = 1, dtRecordTime = DAY, strRecord = "slept", nPrintIndicator = 1 },
                new IHDNormalNurseRecordSheet { strPatientId = "P1", nVisitId = 1, dtRecordTime = DAY.AddHours(1), strRecord = "ate" } };
            Assert.Equal(0, c.SaveNormalNurseRecordSheet(sheets, NO_ACT, ref act));
            sheets = new IHDNormalNurseRecordSheetList();
            Assert.Equal(0, c.SearchNormalNurseRecordSheet(new IHDNormalNurseRecordSheetQry { strPatientID = "P1", nVisitId = 1 }, ref sheets));
            // Sheets come back in record-time order, 0:00 before 1:00.
            Assert.Equal(new[] { "slept", "ate" }, sheets.ConvertAll(x => x.strRecord));
            IHDNormalNurseRecordSheetList sheetFound = new IHDNormalNurseRecordSheetList();
            Assert.Equal(0, c.SearchNormalNurseRecordSheet(new IHDNormalNurseRecordSheetQry { strPatientID = "P1", bContinue = true }, ref sheetFound));
            // With bContinue set, the search narrows to the 1:00 sheet alone.
            Assert.Equal("ate", Assert.Single(sheetFound).strRecord);

            // the record found by ward and bed: summary, sheets, admission from the ADT log, last discharge and first death time points
            IHDNormalNurseRecordInfo info = new IHDNormalNurseRecordInfo();
            // Only ward and bed are given; the patient is found through pats_in_hospital.
            Assert.Equal(0, c.SearchNormalNurseRecord(new IHDNormalNurseRecordQry { strWardCode = "W1", nBedNo = 3 }, ref info));
            Assert.Equal(DAY.AddDays(-3), info.clsPatVisitInfo.dtAdmissionDateTime);
            Assert.Equal("dry", info.clsNormalNurseRecord.strSkin);
            Assert.Equal(2, info.clsNormalNurseRecord.clsListNormalNurseRecordSheet.Count);
            Assert.Equal(DAY.AddDays(-3), info.clsNormalNurseRecord.dtAdmissionTime);
            Assert.Equal(DAY.AddHours(3), info.clsNormalNurseRecord.dtDischargeTime);
            Assert.Equal(DAY, info.clsNormalNurseRecord.dtDeadTime);
            info = new IHDNormalNurseRecordInfo();
            // P1 has no visit 2, so the search returns 1.
            Assert.Equal(1, c.SearchNormalNurseRecord(new IHDNormalNurseRecordQry { strPatientId = "P1", nVisitId = 2 }, ref info));
            // The message embeds the ward code and bed number asked for.
            Assert.Contains("W1病区9病床病人不存在", T.Fault(() => c.SearchNormalNurseRecord(new IHDNormalNurseRecordQry { strWardCode = "W1", nBedNo = 9 }, ref info)));

            // image sheets: a save with a patient query replaces that patient's rows; the search joins each row to its record
            IHDSpecialNurseRecordList spec = new IHDSpecialNurseRecordList { new IHDSpecialNurseRecord { strPatientId = "P1", nVisitId = 1, strOrderText = "O2" } };
            // Adds a special record only so an image row can point at its serial; the return is
            // not checked.
            c.SaveSpecialNurseRecord(spec, NO_ACT, ref act);
            spec = new IHDSpecialNurseRecordList();
            c.SearchSpecialNurseRecord(new IHDSpecialNurseRecordQry { strPatientID = "P1" }, ref spec);
            // Serials come from search results and are cast to int, so each needs a value; two
            // NORMAL rows sit on pages 1 and 2 and one SPECIAL row on page 1.
            IHDNurseRecordImageSheetList img = new IHDNurseRecordImageSheetList {
                new IHDNurseRecordImageSheet { strPatientId = "P1", nVisitId = 1, nPageNo = 1, nLineNo = 1, eNurseRecordType = IHDEnumNurseRecordType.NORMAL, nSerialNo = (int)sheets[0].lSerialNo },
                new IHDNurseRecordImageSheet { strPatientId = "P1", nVisitId = 1, nPageNo = 2, nLineNo = 1, eNurseRecordType = IHDEnumNurseRecordType.NORMAL, nSerialNo = (int)sheets[1].lSerialNo },
                new IHDNurseRecordImageSheet { strPatientId = "P1", nVisitId = 1, nPageNo = 1, nLineNo = 1, eNurseRecordType = IHDEnumNurseRecordType.SPECIAL, nSerialNo = (int)spec[0].lSerialNo } };
            Assert.Equal(0, c.SaveNurseRecordImageSheet(null, img));
            Assert.Equal(0, c.SaveNurseRecordImageSheet(new IHDNurseRecordImageSheetQry { strPatientId = "P1" }, img));
            IHDNormalOrSpecialImageSheetList pages = new IHDNormalOrSpecialImageSheetList();
            // Restricting to page 2 leaves the NORMAL row that points at the "ate" sheet.
            Assert.Equal(0, c.SearchNormalNurseImageSheet(new IHDNurseRecordImageSheetQry { strPatientId = "P1", lstPageNo = new List<int> { 2 } }, ref pages));
            Assert.Equal("ate", Assert.Single(pages).clsNormalNurseRecordSheet.strRecord);
            pages = new IHDNormalOrSpecialImageSheetList();
            // The NORMAL row on page 1 is left out; only the SPECIAL row comes back, joined to its
            // O2 record.
            Assert.Equal(0, c.SearchSpecialNurseImageSheet(new IHDNurseRecordImageSheetQry { strPatientId = "P1" }, ref pages));
            Assert.Equal("O2", Assert.Single(pages).clsSpecialNurseRecord.strOrderText);
            Assert.Contains("strPatientId", T.Fault(() => c.SaveNurseRecordImageSheet(null, new IHDNurseRecordImageSheetList { new IHDNurseRecordImageSheet() })));

            Assert.Equal(0, c.DeleteNormalNurseRecordSheet(sheets));
            sheetFound = new IHDNormalNurseRecordSheetList();
            Assert.Equal(1, c.SearchNormalNurseRecordSheet(new IHDNormalNurseRecordSheetQry { strPatientID = "P1" }, ref sheetFound));
            Assert.Contains("序列号不能为空", T.Fault(() => c.DeleteNormalNurseRecordSheet(new IHDNormalNurseRecordSheetList { new IHDNormalNurseRecordSheet() })));
        }

        [Fact]
        public void Templates_nursing_orders_and_deliver_ranks()
        {
            // Empties the template, nursing order and deliver rank tables before seeding.
            T.Sql("DELETE FROM criticaltend_plan_template; DELETE FROM nurse_record_template; DELETE FROM nursing_order_dict;"
                + " DELETE FROM deliver_rank_master; DELETE FROM deliver_rank_items");
            INurseDispService c = Client();

            // critical tend plan templates: deletes first, then saves (new ones get a number)
            IHDCriticalTendPlanTemplateList ctpt = new IHDCriticalTendPlanTemplateList {
                new IHDCriticalTendPlanTemplate { strWardCode = "W1", strSectionName = "A", strTemplateName = "t1", eShareLevel = IHDEnumShareLevel.WARD },
                new IHDCriticalTendPlanTemplate { strWardCode = "W1", strSectionName = "B", strTemplateName = "t2", eShareLevel = IHDEnumShareLevel.ALL } };
            // An empty delete list, so this call only inserts the two templates.
            Assert.Equal(0, c.SaveCriticalTendPlanTemplate(new List<int>(), ctpt));
            IHDCriticalTendPlanTemplateList tFound = new IHDCriticalTendPlanTemplateList();
            Assert.Equal(0, c.GetCriticalTendPlanTemplate(new IHDCriticalTendPlanTemplateQry { strWardCode = "W1" }, ref tFound));
            Assert.Equal(2, tFound.Count);
            tFound[1].strTemplateName = "t2b";
            Assert.Equal(0, c.SaveCriticalTendPlanTemplate(new List<int> { tFound[0].nSerialNo.Value }, new IHDCriticalTendPlanTemplateList { tFound[1] }));
            tFound = new IHDCriticalTendPlanTemplateList();
            Assert.Equal(0, c.GetCriticalTendPlanTemplate(new IHDCriticalTendPlanTemplateQry { eShareLevel = IHDEnumShareLevel.ALL }, ref tFound));
            // Only t2 was saved with share level ALL, now under its new name.
            Assert.Equal("t2b", Assert.Single(tFound).strTemplateName);
            tFound = new IHDCriticalTendPlanTemplateList();
            Assert.Equal(1, c.GetCriticalTendPlanTemplate(new IHDCriticalTendPlanTemplateQry { strSectionName = "A" }, ref tFound));

            // nurse record templates: the update list is saved with the inserts
            Assert.Equal(0, c.SaveNurseRecordTemplateList(new IHDNurseRecordTemplateList { new IHDNurseRecordTemplate { strTemplateName = "n1", strCreateDept = "D1", nShareLever = 1 } },
                new IHDNurseRecordTemplateList()));
            IHDNurseRecordTemplateList nFound = new IHDNurseRecordTemplateList();
            Assert.Equal(0, c.GetNurseRecordTemplateList("D1", 1, ref nFound));
            nFound[0].strTemplateValue = "v";
            // n1 is written back through the update list while n2 is inserted; n2 has no value, so
            // concatenation renders it as "n2=".
            Assert.Equal(0, c.SaveNurseRecordTemplateList(new IHDNurseRecordTemplateList { new IHDNurseRecordTemplate { strTemplateName = "n2", strCreateDept = "D1", nShareLever = 1 } }, nFound));
            nFound = new IHDNurseRecordTemplateList();
            c.GetNurseRecordTemplateList("D1", 1, ref nFound);
            Assert.Equal(new[] { "n1=v", "n2=" }, nFound.ConvertAll(x => x.strTemplateName + "=" + x.strTemplateValue));
            IHDNurseRecordTemplateList empty = new IHDNurseRecordTemplateList();
            // Both templates use share level 1, so level 2 finds nothing.
            Assert.Equal(1, c.GetNurseRecordTemplateList("D1", 2, ref empty));
            Assert.Equal(0, c.DeleteNurseRecordTemplateList(nFound));
            // After deleting both, a query with no department also comes back empty.
            Assert.Equal(1, c.GetNurseRecordTemplateList(null, 1, ref empty));
            Assert.Contains("InvalidOperationException", T.Fault(() => c.DeleteNurseRecordTemplateList(new IHDNurseRecordTemplateList { new IHDNurseRecordTemplate() })));

            // nursing orders: deletes, updates under their numbers, inserts with new numbers
            IHDNursingOrderList ins = new IHDNursingOrderList { new IHDNursingOrder { strItemClass = "H", strItemName = "turn over" }, new IHDNursingOrder { strItemClass = "H", strItemName = "oral care" } };
            // Inserts are passed by ref and come back with serial numbers, the second one higher
            // than the first.
            Assert.Equal(0, c.SaveNursingOrderList(new List<long>(), new IHDNursingOrderList(), ref ins));
            Assert.True(ins[1].lSeiralNo > ins[0].lSeiralNo);
            ins[1].strItemName = "mouth care";
            IHDNursingOrderList none = new IHDNursingOrderList();
            // Deletes the first order by serial and updates the second under its own serial; none
            // is an empty insert list.
            Assert.Equal(0, c.SaveNursingOrderList(new List<long> { ins[0].lSeiralNo.Value }, new IHDNursingOrderList { ins[1] }, ref none));
            IHDNursingOrderList oFound = new IHDNursingOrderList();
            Assert.Equal(0, c.GetNursingOrderList(ref oFound));
            Assert.Equal("mouth care", Assert.Single(oFound).strItemName);
            // An order in the update list without a serial is rejected, the message naming
            // lSeiralNo.
            Assert.Contains("lSeiralNo", T.Fault(() => c.SaveNursingOrderList(new List<long>(), new IHDNursingOrderList { new IHDNursingOrder() }, ref none)));

            // deliver ranks: a new master gets a number that its items share; a known one is replaced with its items
            IHDDeliverRank rank = new IHDDeliverRank {
                clsDeliverRankMaster = new IHDDeliverRankMaster { strWardCode = "W1", strRankCode = "D", dtDeliverDate = DAY.AddHours(8), strTotalNum = "30" },
                clsListDeliverRankItem = new IHDDeliverRankItemList { new IHDDeliverRankItems { nItemNo = 1, strPatientID = "P1", nVisitID = 1, strContent = "stable" },
                    new IHDDeliverRankItems { nItemNo = 2, strPatientID = "P2", nVisitID = 1 } } };
            Assert.Equal(0, c.SaveDeliverRank(new IHDDeliverRankList { rank }));
            IHDDeliverRankList rFound = new IHDDeliverRankList();
            // The query holds midnight of DAY yet finds the master saved at 8:00.
            IHDRankQry rq = new IHDRankQry { strWardCode = "W1", dtDeliverDate = DAY, strListRankCode = new List<string> { "D", "N" } };
            Assert.Equal(0, c.GetDeliverRankInfo(rq, ref rFound));
            IHDDeliverRank got = Assert.Single(rFound);
            Assert.Equal("30", got.clsDeliverRankMaster.strTotalNum);
            Assert.Equal(new long?[] { got.clsDeliverRankMaster.lSerialNo, got.clsDeliverRankMaster.lSerialNo }, got.clsListDeliverRankItem.ConvertAll(x => x.lRelatedSerialNo));
            got.clsDeliverRankMaster.strTotalNum = "31";
            got.clsListDeliverRankItem.RemoveAt(1);
            // The master keeps its serial and its item list is replaced, so only item 1 remains.
            Assert.Equal(0, c.SaveDeliverRank(new IHDDeliverRankList { got }));
            rFound = new IHDDeliverRankList();
            rq.strPatientID = "P1";
            Assert.Equal(0, c.GetDeliverRankInfo(rq, ref rFound));
            Assert.Equal("31", rFound[0].clsDeliverRankMaster.strTotalNum);
            Assert.Equal("stable", Assert.Single(rFound[0].clsListDeliverRankItem).strContent);
            rq.strPatientID = "P2";
            rFound = new IHDDeliverRankList();
            Assert.Equal(1, c.GetDeliverRankInfo(rq, ref rFound));
            // A null master is rejected, and so is a null entry in the item list on the next call.
            Assert.Contains("clsDeliverRankMaster不允许为NULL", T.Fault(() => c.SaveDeliverRank(new IHDDeliverRankList { new IHDDeliverRank { clsDeliverRankMaster = null } })));
            Assert.Contains("clsRankItems不允许为NULL", T.Fault(() => c.SaveDeliverRank(new IHDDeliverRankList { new IHDDeliverRank {
                clsDeliverRankMaster = new IHDDeliverRankMaster(), clsListDeliverRankItem = new IHDDeliverRankItemList { null } } })));
            rFound = new IHDDeliverRankList();
            c.GetDeliverRankInfo(new IHDRankQry(), ref rFound);
            Assert.Single(rFound);
        }

        [Fact]
        public void Ward_counts_and_order_lists()
        {
            // Clears the order, operation, ADT and dept-to-ward tables before seeding both wards.
            T.Sql("DELETE FROM pats_in_hospital; DELETE FROM orders; DELETE FROM operation; DELETE FROM adt_log; DELETE FROM dept_vs_ward");
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code) VALUES ('P1', 1, 'W1'), ('P2', 1, 'W1'), ('P3', 1, 'W2')");
            // @p0 is DAY, @p1 five days back, @p2 and @p3 the operation and nurse order classes;
            // the 换床 order starts outside the period and the 剖宫分娩 order is already stopped at DAY.
            T.Sql("INSERT INTO orders (patient_id, visit_id, order_no, order_sub_no, order_class, order_text, start_date_time, stop_date_time) VALUES"
                + " ('P1', 1, 1, 1, @p2, 'appendectomy', @p0, NULL), ('P1', 1, 2, 1, @p3, '浅静脉留置针', @p0, NULL), ('P2', 1, 1, 1, @p3, '深静脉置管', @p0, NULL),"
                + " ('P2', 1, 2, 1, @p3, '留置导尿', @p0, NULL), ('P2', 1, 3, 1, @p3, '明日出院', @p0, NULL), ('P1', 1, 3, 1, @p3, '换床', @p1, NULL),"
                + " ('P2', 1, 4, 1, @p3, '会阴分娩', @p0, NULL), ('P2', 1, 5, 1, @p3, '剖宫分娩', @p0, @p0), ('P3', 1, 1, 1, @p2, 'x', @p0, NULL)",
                DAY, DAY.AddDays(-5), (int)IHDEnumOrderClass.OPERATION, (int)IHDEnumOrderClass.NURSE);
            // Only P1's operation falls inside the period and in W1; P2's is five days back and P3
            // is in W2.
            T.Sql("INSERT INTO operation (patient_id, visit_id, operation_no, operation_date) VALUES ('P1', 1, 1, @p0), ('P2', 1, 1, @p1), ('P3', 1, 1, @p0)", DAY, DAY.AddDays(-5));
            T.Sql("INSERT INTO dept_vs_ward (dept_code, ward_code) VALUES ('D1', 'W1'), ('D2', 'W1')");
            // The log rows are for P1, P2, P3 and P4; P2's is a DISMISSION, while P4 is not in
            // pats_in_hospital.
            T.Sql("INSERT INTO adt_log (patient_id, visit_id, ward_code, dept_code, log_date_time, action) VALUES"
                + " ('P1', 1, 'W1', 'D1', @p0, @p1), ('P2', 1, 'W1', 'D1', @p0, @p2), ('P3', 1, 'W2', 'D2', @p0, @p1), ('P4', 1, 'W1', 'D2', @p0, @p1)",
                DAY, (int)IHDEnumPatStatusChg.DEAD, (int)IHDEnumPatStatusChg.DISMISSION);
            INurseDispService c = Client();
            DateTime dtFrom = DAY.AddDays(-1), dtTo = DAY.AddDays(1);

            // Each count starts at -1, so the asserts show the service wrote every value.
            int nOperating = -1, nBirth = -1, nOperation = -1, nDead = -1;
            Assert.Equal(0, c.GetOrderPatsNum("W1", dtFrom, dtTo, ref nOperating, ref nBirth));
            // One W1 operation order, P1's appendectomy, and 2 for births, although both 会阴分娩 and
            // 剖宫分娩 belong to P2 and one is stopped.
            Assert.Equal(new[] { 1, 2 }, new[] { nOperating, nBirth });
            Assert.Equal(0, c.GetOperationNum("W1", dtFrom, dtTo, ref nOperation));
            Assert.Equal(1, nOperation);
            // One death in each of the ward's two departments: each department counts its own.
            Assert.Equal(0, c.GetDeadPatNum("W1", dtFrom, dtTo, ref nDead));
            Assert.Equal(2, nDead);
            // No rows exist for W9, yet the call returns 0 and resets nDead from 2 to 0.
            Assert.Equal(0, c.GetDeadPatNum("W9", dtFrom, dtTo, ref nDead));
            Assert.Equal(0, nDead);

            // special accounts: light vein, deep vein, catheter, change of bed (outside the period) and discharge tomorrow, in that order
            IHDOrderList orders = new IHDOrderList();
            Assert.Equal(0, c.GetSpecialAccountContent("W1", dtFrom, dtTo, ref orders));
            Assert.Equal(new[] { "浅静脉留置针", "深静脉置管", "留置导尿", "明日出院" }, orders.ConvertAll(x => x.strOrderText));
            orders = new IHDOrderList();
            // No period is given here; P3's operation order is in W2 and is left out.
            Assert.Equal(0, c.GetOperationOrderList("W1", ref orders));
            Assert.Equal(IHDEnumOrderClass.OPERATION, Assert.Single(orders).eOrderClass);
            orders = new IHDOrderList();
            Assert.Equal(0, c.GetChildBirthOrderList("W1", ref orders));
            Assert.Equal("会阴分娩", Assert.Single(orders).strOrderText);
            // A null ward is rejected, the message naming strWardCode.
            Assert.Contains("strWardCode", T.Fault(() => c.GetOperationNum(null, dtFrom, dtTo, ref nOperation)));
        }
    }
}
