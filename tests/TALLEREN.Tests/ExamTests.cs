/*
 * End-to-end xUnit tests for the exam-related WCF services: RIS data sync, HL7 messages, data
 * browsing, exam orders, templates, messages and ECG data. Each test clears and seeds the tables
 * it relies on, calls a service through a client proxy, and then checks return codes and table
 * contents. Later asserts in a test depend on the writes of earlier calls, so the order of calls
 * within a test matters. Most operations are expected to return 0 on success and 1 when nothing
 * matches or the caller's system class is refused. Bad arguments are expected to come back as
 * faults whose text names the offending field.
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
    /// All test classes in the "host" collection run one after another, never in parallel. This
    /// matters because every test deletes and reseeds shared tables that another test would
    /// otherwise disturb mid-run.
    /// </summary>
    [Collection("host")]
    public class ExamTests
    {
        [Fact]
        public void RISDataSync_flags_prices_and_clinic_charges()
        {
            // Empties the three tables so the first STARTEMRRISFlag call sees no flag rows and the
            // later counts start from nothing.
            T.Sql("DELETE FROM sync_flag; DELETE FROM price_list; DELETE FROM clinic_vs_charge");
            IRISDataSyncService c = T.Client<IRISDataSyncService>(typeof(RISDataSyncService));
            Assert.Equal(0, c.STARTEMRRISFlag());
            T.Sql("INSERT INTO sync_flag VALUES ('RIS', 0), ('LIS', 0)");
            // With a RIS and a LIS row both at flag 0, the start call now returns 1 instead of the
            // 0 it gave on the empty table.
            Assert.Equal(1, c.STARTEMRRISFlag());
            c.STOPEMRRISFlag();
            // A no-op UPDATE is used as a row count. After the stop call, exactly one RIS row with
            // flag 0 is expected to remain.
            Assert.Equal(1, T.Sql("UPDATE sync_flag SET flag = flag WHERE enterprise_code = 'RIS' AND flag = 0"));
            T.Sql("UPDATE sync_flag SET flag = 5 WHERE enterprise_code = 'LIS'");
            // Moving the LIS row to flag 5 leaves the start result at 1, so that result is not
            // expected to follow the LIS row.
            Assert.Equal(1, c.STARTEMRRISFlag());

            // CT1 has two price rows: a current one (from 2020, no stop date, price 200, memo 'm')
            // and an expired one (2019 to 2020, price 150). MR1 has one current row at 500.
            T.Sql("INSERT INTO price_list (item_class, item_code, item_name, item_spec, units, price, start_date, stop_date, memo) VALUES"
                + " ('D', 'CT1', 'CT head', '-', 'time', 200, '2020-01-01', NULL, 'm'), ('D', 'CT1', 'CT head', '-', 'time', 150, '2019-01-01', '2020-01-01', NULL),"
                + " ('D', 'MR1', 'MR knee', '-', 'time', 500, '2020-01-01', NULL, NULL)");
            IHDRISCurrentPriceList prices = c.syncAllPriceList();
            // One entry per item code is expected, in code order. The expired CT1 row at 150 must
            // not appear.
            Assert.Equal(new[] { "CT1", "MR1" }, prices.ConvertAll(p => p.strItemCode));
            // Item class 'D' in price_list is expected to map to EXAMINATION, and the returned
            // price and memo to come from the current CT1 row.
            Assert.Equal(IHDEnumChargeItemClass.EXAMINATION, prices[0].eChargeItemClass);
            Assert.Equal(200, prices[0].dPrice);
            Assert.Equal("m", prices[0].strMemo);
            Assert.Equal(500, Assert.Single(c.synSinglePriceList("MR1")).dPrice);

            // Three mapping rows: E1 maps to CT1 and to two FILM units, and T1 maps to X. The
            // first column holds 68 for both E1 rows and 69 for T1, and 68 is the char code of
            // 'D'.
            T.Sql("INSERT INTO clinic_vs_charge VALUES (68, 'E1', 1, 68, 'CT1', '-', 1, 'time'), (68, 'E1', 2, 73, 'FILM', '-', 2, 'pc'), (69, 'T1', 1, 69, 'X', '-', 1, 'time')");
            Assert.Equal(3, c.syncAllClinicCharge().Count);
            IHDRISClinicVSChargeList charges = c.syncSingleClinicCharge('D', "E1");
            Assert.Equal(2, charges.Count);
            // The FILM row of E1 comes second and is expected to carry charge class 'I' and amount
            // 2.
            Assert.Equal('I', charges[1].chChargeItemClass);
            Assert.Equal(2, charges[1].nAmount);
            // Passing null for one argument drops that filter. ('D', null) still finds the two
            // rows with 68, and (null, "T1") finds only the T1 row.
            Assert.Equal(2, c.syncSingleClinicCharge('D', null).Count);
            Assert.Single(c.syncSingleClinicCharge(null, "T1"));
        }

        /// <summary>
        /// Turns "table WHERE condition" into "UPDATE table SET exam_no = exam_no WHERE condition",
        /// a statement that changes no data. The tests compare its result with the number of rows
        /// expected to match. For example, "exam_master_items WHERE exam_no = 'E1'" becomes "UPDATE
        /// exam_master_items SET exam_no = exam_no WHERE exam_no = 'E1'". The string must contain "
        /// WHERE " with spaces, and the table needs an exam_no column. Every occurrence is
        /// replaced, so a condition holding a second " WHERE " would be rewritten too.
        /// </summary>
        private static int Count(string strWhere, params object[] values)
        {
            return T.Sql("UPDATE " + strWhere.Replace(" WHERE ", " SET exam_no = exam_no WHERE "), values);
        }

        /// <summary>
        /// Builds a schedule message for one exam: filler number L1, namespace CT, comment "fast",
        /// and one appointment item per resource id with service code "C-" plus that id. An empty
        /// string as a resource produces an item with an empty resource group, which the tests use
        /// to provoke a validation fault.
        /// </summary>
        private static IHDSchedule Schedule(string strExamNo, params string[] resources)
        {
            IHDSchedule s = new IHDSchedule();
            s.strPlacerOrderNumber = strExamNo;
            s.strFillerOrderNumberID = "L1";
            s.strFillerOrderNamespace = "CT";
            s.dtAppointmentTiming = new DateTime(2026, 5, 1, 9, 0, 0);
            s.strComment = "fast";
            s.clsListAppointmentService = new IHDAppointmentServiceList();
            foreach (string r in resources)
            {
                IHDAppointmentService a = new IHDAppointmentService();
                a.strResourceGroupID = r;
                a.strUniversalServiceID = "C-" + r;
                a.strUniversalServiceText = "Item " + r;
                a.dtStartDateTime = new DateTime(2026, 5, 1, 10, 0, 0);
                s.clsListAppointmentService.Add(a);
            }
            return s;
        }

        [Fact]
        public void HL7_schedules_rebooks_and_cancels_appointments()
        {
            T.Sql("DELETE FROM exam_master; DELETE FROM exam_master_items");
            // E1 starts at APPLY_RECEIVED, while E2 is already PERFORMED. The two values are
            // passed as parameters @p0 and @p1 in that order.
            T.Sql("INSERT INTO exam_master (exam_no, patient_id, name, result_status) VALUES ('E1', 'P1', 'Li', @p0), ('E2', 'P2', 'Wang', @p1)",
                (int)IHDEnumResultStatus.APPLY_RECEIVED, (int)IHDEnumResultStatus.PERFORMED);
            IHL7Service c = T.Client<IHL7Service>(typeof(HL7Service));
            IHDEnumSystemClass his = IHDEnumSystemClass.IHD_EN_HIS;

            // A schedule sent with system class EXAM is expected to be refused with 1. A HIS
            // schedule for an exam that does not exist (E9) also returns 1.
            Assert.Equal(1, c.SIUS12(IHDEnumSystemClass.EXAM, Schedule("E1", "R1")));
            Assert.Equal(1, c.SIUS12(his, Schedule("E9", "R1")));
            // An empty placer order number, and next an empty resource group on one item, are each
            // expected to be refused, with the field name in the fault text.
            Assert.Contains("clsSchedule.strPlacerOrderNumber", T.Fault(() => c.SIUS12(his, Schedule("", "R1"))));
            Assert.Contains("strResourceGroupID", T.Fault(() => c.SIUS12(his, Schedule("E1", "R1", ""))));
            // The faulted call also carried a valid R1 item, yet no item rows exist for E1. A
            // failed schedule is expected to write nothing.
            Assert.Equal(0, Count("exam_master_items WHERE exam_no = 'E1'"));
            // A successful schedule of R1 and R2 sets the master to SCHEDULED. It takes
            // patient_local_id from the filler number L1 and notice from the comment. It also adds
            // two item rows with modality CT and assigned serial numbers.
            Assert.Equal(0, c.SIUS12(his, Schedule("E1", "R1", "R2")));
            Assert.Equal(1, Count("exam_master WHERE exam_no = 'E1' AND result_status = @p0 AND patient_local_id = 'L1' AND notice = 'fast'", (int)IHDEnumResultStatus.SCHEDULED));
            Assert.Equal(2, Count("exam_master_items WHERE exam_no = 'E1' AND result_status = @p0 AND dicom_modality = 'CT' AND serial_no IS NOT NULL", (int)IHDEnumResultStatus.SCHEDULED));
            // E2 is already PERFORMED. The call still returns 0 and stores L1, but the master
            // status is expected to stay PERFORMED rather than fall back to SCHEDULED.
            Assert.Equal(0, c.SIUS12(his, Schedule("E2", "R3")));
            Assert.Equal(1, Count("exam_master WHERE exam_no = 'E2' AND result_status = @p0 AND patient_local_id = 'L1'", (int)IHDEnumResultStatus.PERFORMED));

            // Rebooks R2 with its own comment "moved", which is expected to land in that item's
            // notice column.
            IHDSchedule re = Schedule("E1", "R2");
            re.clsListAppointmentService[0].strComment = "moved";
            Assert.Equal(0, c.SIUS13(his, re));
            Assert.Equal(1, Count("exam_master_items WHERE item_id = 'R2' AND notice = 'moved'"));
            // Rebooking R7, which E1 has never had, is expected to return 1.
            Assert.Equal(1, c.SIUS13(his, Schedule("E1", "R7")));
            // R1 is marked PERFORMED and then put first in the rebook list, ahead of R2, whose
            // comment now reads "again".
            T.Sql("UPDATE exam_master_items SET result_status = @p0 WHERE item_id = 'R1'", (int)IHDEnumResultStatus.PERFORMED);
            re.clsListAppointmentService.Insert(0, Schedule("E1", "R1").clsListAppointmentService[0]);
            re.clsListAppointmentService[1].strComment = "again";
            // The rebook is expected to fail with 1 as a whole. R2 keeps its earlier notice
            // "moved", so no item of a list that contains a performed item is changed.
            Assert.Equal(1, c.SIUS13(his, re));
            Assert.Equal(1, Count("exam_master_items WHERE item_id = 'R2' AND notice = 'moved'"));

            // Cancelling the performed R1 is refused with 1. Cancelling R2 succeeds, returns the
            // master to APPLY_RECEIVED with an empty patient_local_id, and leaves only the R1 row
            // for E1.
            Assert.Equal(1, c.SIUS15(his, Schedule("E1", "R1")));
            Assert.Equal(0, c.SIUS15(his, Schedule("E1", "R2")));
            Assert.Equal(1, Count("exam_master WHERE exam_no = 'E1' AND result_status = @p0 AND patient_local_id = ''", (int)IHDEnumResultStatus.APPLY_RECEIVED));
            Assert.Equal(1, Count("exam_master_items WHERE exam_no = 'E1'"));
        }

        [Fact]
        public void HL7_changes_cancels_and_queries_exam_orders()
        {
            T.Sql("DELETE FROM exam_master; DELETE FROM exam_master_items; DELETE FROM exam_items; DELETE FROM dept_dict; DELETE FROM pats_in_hospital");
            // Both orders are SCHEDULED in-patient orders requested by D1. Only E1 has a scheduled
            // date. E1 has items R1 (05-01) and R2 (05-02), and E2 has an undated R1.
            T.Sql("INSERT INTO exam_master (exam_no, patient_id, visit_id, name, result_status, req_dept, patient_source, scheduled_date) VALUES"
                + " ('E1', 'P1', 1, 'Li', @p0, 'D1', @p1, '2026-05-01'), ('E2', 'P2', 1, 'Wang', @p0, 'D1', @p1, NULL)",
                (int)IHDEnumResultStatus.SCHEDULED, (int)IHDEnumPatientSource.IN_HOSPITAL);
            T.Sql("INSERT INTO exam_master_items (serial_no, exam_no, item_id, patient_local_id, exam_item, result_status, scheduled_date) VALUES"
                + " (1, 'E1', 'R1', 'L1', 'CT head', @p0, '2026-05-01 10:00'), (2, 'E1', 'R2', 'L1', 'CT neck', @p0, '2026-05-02 10:00'), (3, 'E2', 'R1', 'L2', 'MR', @p0, NULL)",
                (int)IHDEnumResultStatus.SCHEDULED);
            T.Sql("INSERT INTO exam_items (exam_no, exam_item_no, exam_item, exam_item_code) VALUES ('E1', 1, 'CT head', 'C1')");
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name) VALUES ('D1', 'Surgery'), ('W1', 'Ward 1')");
            // P1 is in hospital in department W1, bed 12. These values are expected to feed the
            // current department name and bed of the returned order.
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, dept_code, bed_no) VALUES ('P1', 1, 'W1', 12)");
            IHL7Service c = T.Client<IHL7Service>(typeof(HL7Service));
            IHDEnumSystemClass his = IHDEnumSystemClass.IHD_EN_HIS;

            IHDExamOrderList orders = new IHDExamOrderList();
            IHDExamOrderQry oq = new IHDExamOrderQry();
            oq.strPatientID = "P1";
            // Querying by P1 finds only E1. The request department name comes from dept_dict, the
            // ward name and bed from pats_in_hospital, and the item code from exam_items.
            Assert.Equal(0, c.QueryExamOrder(oq, ref orders));
            IHDExamOrder o = Assert.Single(orders);
            Assert.Equal("Surgery", o.strReqDeptName);
            Assert.Equal("Ward 1", o.strDeptName);
            Assert.Equal(12, o.nBedNO);
            Assert.Equal("C1", Assert.Single(o.clsListPatExamItem).strExamItemCode);
            // Clearing the patient and filtering on PERFORMED finds nothing yet, so the call
            // returns 1.
            oq.strPatientID = null;
            oq.eListResultStatus = new IHDEnumResultStatusList { IHDEnumResultStatus.PERFORMED };
            orders = new IHDExamOrderList();
            Assert.Equal(1, c.QueryExamOrder(oq, ref orders));

            IHDExamStatusChangedInfo sc = new IHDExamStatusChangedInfo();
            sc.strPlacerOrderNumber = "E1";
            sc.strResourceGroupID = "R1";
            sc.strFillerOrderNumberID = "L1";
            sc.eResultStatus = IHDEnumResultStatus.PERFORMED;
            sc.strTechnician = "t1";
            sc.dtExamDateTime = new DateTime(2026, 5, 1, 10, 30, 0);
            // A status change sent by WARD is refused with 1. The same change from HIS succeeds,
            // after which the PERFORMED query finds E1 alone.
            Assert.Equal(1, c.ORMO01SC(IHDEnumSystemClass.WARD, sc));
            Assert.Equal(0, c.ORMO01SC(his, sc));
            // The orders list is not renewed here, so the single-entry assert relies on the query
            // replacing its content rather than appending to it.
            Assert.Equal(0, c.QueryExamOrder(oq, ref orders));
            Assert.Equal("E1", Assert.Single(orders).strExamNo);
            // An unknown resource group R9 makes the change return 1.
            sc.strResourceGroupID = "R9";
            Assert.Equal(1, c.ORMO01SC(his, sc));
            // A missing filler order number is expected to be refused, with the field path in the
            // fault text.
            sc.strFillerOrderNumberID = null;
            Assert.Contains("clsExamStatusChangedInfo.strFillerOrderNumberID", T.Fault(() => c.ORMO01SC(his, sc)));

            IHDExamAppointList appoints = new IHDExamAppointList();
            IHDExamAppointQry aq = new IHDExamAppointQry();
            aq.eListResultStatus = new IHDEnumResultStatusList { IHDEnumResultStatus.PERFORMED };
            // Only R1 of E1 was changed, so the PERFORMED appointment query returns that one item
            // with the technician t1 from the status change.
            Assert.Equal(0, c.QueryExamAppoint(aq, ref appoints));
            IHDExamAppoint a = Assert.Single(appoints);
            Assert.Equal("R1", a.strItemID);
            Assert.Equal("t1", a.strTechnician);
            aq.eListResultStatus = null;
            // From 2026-05-02 on, only R2 ("CT neck" at 05-02 10:00) matches. R1 of E1 is a day
            // earlier, and E2's item has no date.
            aq.dtScheduledDateTimeFrom = new DateTime(2026, 5, 2);
            appoints = new IHDExamAppointList();
            Assert.Equal(0, c.QueryExamAppoint(aq, ref appoints));
            Assert.Equal("CT neck", Assert.Single(appoints).strExamItem);

            // For order cancellation: an empty number is refused, an unknown E9 returns 1, and a
            // cancel from EXAM returns 1.
            Assert.Contains("strPlacerOrderNumber", T.Fault(() => c.ORMO01CA(his, "")));
            Assert.Equal(1, c.ORMO01CA(his, "E9"));
            Assert.Equal(1, c.ORMO01CA(IHDEnumSystemClass.EXAM, "E2"));
            // A HIS cancel of E2 succeeds. The master is kept as CANCEL_PERFORM, and its item rows
            // are deleted.
            Assert.Equal(0, c.ORMO01CA(his, "E2"));
            Assert.Equal(1, Count("exam_master WHERE exam_no = 'E2' AND result_status = @p0", (int)IHDEnumResultStatus.CANCEL_PERFORM));
            Assert.Equal(0, Count("exam_master_items WHERE exam_no = 'E2'"));
        }

        [Fact]
        public void DataBrowse_exam_items_data_reports_and_file()
        {
            T.Sql("DELETE FROM exam_master; DELETE FROM exam_master_items; DELETE FROM exam_master_item_data; DELETE FROM exam_master_item_report;"
                + " DELETE FROM operation_item_data; DELETE FROM media_dict");
            // M1 is FTP with port and credentials, M2 is a network share with no port, and M3 is
            // DICOM. Paths below are built from these rows.
            T.Sql("INSERT INTO media_dict VALUES ('M1', 'FTP', 'h1', '21', 'u', 'p'), ('M2', 'NETSHARE', 'h2', NULL, 'nu', 'np'), ('M3', 'DICOM', 'h3', '104', NULL, NULL)");
            T.Sql("INSERT INTO exam_master (exam_no, patient_id, exam_class) VALUES ('E1', 'P1', 'CT')");
            T.Sql("INSERT INTO exam_master_items (serial_no, exam_no, item_id, exam_item) VALUES (5, 'E1', 'R1', 'CT head'), (6, 'E2', 'R1', 'MR')");
            // The two data rows of E1 differ: the first uses M1 with a leading slash in its path,
            // the second uses M3 without one.
            T.Sql("INSERT INTO exam_master_item_data (serial_no, exam_no, data_type, first_media_type, first_path) VALUES (1, 'E1', 'IMG', 'M1', '/a/1.dcm'), (2, 'E1', 'IMG', 'M3', 'b/2.dcm')");
            T.Sql("INSERT INTO operation_item_data (serial_no, ref_serial_no, first_media, first_path, second_media, second_path, filter_schedule_id) VALUES (1, 'OP1', 'M1', 'v.mp4', 'M3', 's.dcm', 'S1')");
            T.Sql("INSERT INTO exam_master_item_report (report_no, exam_no, impression, is_abnormal, first_media_type, first_path, second_media_type, second_path) VALUES"
                + " (1, 'E1', 'ok', true, 'M1', 'r.pdf', 'M2', 'r2.pdf')");
            IDataBrowseService c = T.Client<IDataBrowseService>(typeof(DataBrowseService));

            IHDExamMasterItemQry iq = new IHDExamMasterItemQry();
            iq.strExamNo = "E1";
            IHDExamMasterItemsList items = new IHDExamMasterItemsList();
            // Only E1's item (serial 5) is returned, not E2's. An unknown E9 returns 1.
            Assert.Equal(0, c.GetExamMasterItemList(iq, ref items));
            Assert.Equal(5, Assert.Single(items).lSerialNo);
            iq.strExamNo = "E9";
            Assert.Equal(1, c.GetExamMasterItemList(iq, ref items));

            IHDExamMasterItemDataQry dq = new IHDExamMasterItemDataQry();
            dq.strExamNo = "E1";
            IHDExamMasterItemDataList data = new IHDExamMasterItemDataList();
            Assert.Equal(0, c.GetMedItemDataList(dq, ref data));
            Assert.Equal("ftp://u:p@h1:21/a/1.dcm", data[0].strFirstPath);
            Assert.Equal("DICOM", data[1].strFirstMediaType);
            // A DICOM path is built as media id, "@", host, ":" port, "/" and path. "b/2.dcm"
            // under M3 gives "M3@h3:104/b/2.dcm", so a slash is added when the path lacks one.
            Assert.Equal("M3@h3:104/b/2.dcm", data[1].strFirstPath);
            dq.strExamNo = "OP1";
            // With the OPERATION date mode, the exam number is matched against
            // operation_item_data's ref_serial_no. filter_schedule_id is expected back as the
            // patient local id, and both first and second paths are built.
            dq.eQryDate = IHDEnumQryDate.OPERATION;
            data = new IHDExamMasterItemDataList();
            Assert.Equal(0, c.GetMedItemDataList(dq, ref data));
            Assert.Equal("S1", data[0].strPatientLocalID);
            Assert.Equal("ftp://u:p@h1:21/v.mp4", data[0].strFirstPath);
            Assert.Equal("M3@h3:104/s.dcm", data[0].strSecondPath);

            IHDExamMasterItemReportQry rq = new IHDExamMasterItemReportQry();
            rq.strExamNo = "E1";
            IHDExamMasterItemReportList reports = new IHDExamMasterItemReportList();
            Assert.Equal(0, c.GetExamMasterItemReportList(rq, ref reports));
            IHDExamMasterItemReport rep = Assert.Single(reports);
            // The FTP first path is expanded. The network-share second path stays as stored
            // ("r2.pdf"), and the user name comes from M2's row.
            Assert.Equal("ftp://u:p@h1:21/r.pdf", rep.strFirstPath);
            Assert.Equal("NETSHARE", rep.strSecondMediaType);
            Assert.Equal("r2.pdf", rep.strSecondPath);
            Assert.Equal("nu", rep.strUserName);
            Assert.True(rep.bIsAbnormal);
            rq.strExamNo = null;
            // A null exam number is expected to be refused, with the exception name and field in
            // the fault text.
            Assert.Contains("CIHDDBInvalidParamExp: strExamNo", T.Fault(() => c.GetExamMasterItemReportList(rq, ref reports)));

            c.CreateTextFile("hello exam"); // Mono writes c:\1.log as a file of that name in the working folder
            // Reads back what CreateTextFile wrote to confirm the text went through unchanged.
            Assert.Equal("hello exam", System.IO.File.ReadAllText(@"c:\1.log"));
        }

        [Fact]
        public void DataBrowse_patient_history_dicom_care_reports_and_import()
        {
            // Also clears act_index so that the import at the end of this test is counted from
            // zero.
            T.Sql("DELETE FROM exam_master; DELETE FROM exam_master_item_data; DELETE FROM media_dict; DELETE FROM dicom_setting; DELETE FROM care_report; DELETE FROM act_index");
            T.Sql("INSERT INTO media_dict VALUES ('M1', 'FTP', 'h1', '21', 'u', 'p'), ('M2', 'NETSHARE', 'h2', NULL, 'nu', 'np')");
            // P1 has three exams, E1 to E3, and E3 has no study uid. E4 belongs to P2. All four
            // share result status 55.
            T.Sql("INSERT INTO exam_master (exam_no, patient_id, exam_class, study_uid, result_status) VALUES ('E1', 'P1', 'CT', '1.2.3', 55), ('E2', 'P1', 'US', 'x', 55),"
                + " ('E3', 'P1', 'XR', NULL, 55), ('E4', 'P2', 'CT', '9', 55)");
            T.Sql("INSERT INTO exam_master_item_data (serial_no, exam_no, data_type, first_media_type, first_path, series_no, instance_no, sop_instance_uid) VALUES"
                + " (1, 'E1', 'IMG', 'M2', 'p1', '1', '1', 's1'), (2, 'E1', 'IMG', 'M2', 'p2', '1', '2', 's2'), (3, 'E2', 'IMG', 'M1', 'u.jpg', NULL, NULL, NULL)");
            IDataBrowseService c = T.Client<IDataBrowseService>(typeof(DataBrowseService));

            IHDPatExamList list = new IHDPatExamList();
            Assert.Equal(0, c.GetPatMedDataList("P1", null, ref list));
            // E3 has no data rows and E4 is another patient's, so only E1 and E2 are listed.
            Assert.Equal(new[] { "E1", "E2" }, list.ConvertAll(x => x.strExamNo));
            // Each E1 image becomes "studyuid;series;instance;sop;path". For example, row 1 gives
            // "1.2.3;1;1;s1;p1". Media name and password come from M2.
            Assert.Equal(new List<string> { "1.2.3;1;1;s1;p1", "1.2.3;1;2;s2;p2" }, list[0].clsListExamDataPath);
            Assert.Equal("NETSHARE", list[0].strMedia);
            Assert.Equal("np", list[0].strPwd);
            // E2's image has no series data, and its study uid slot holds the FTP URL built for
            // "u.jpg" under M1.
            Assert.Equal("ftp://u:p@h1:21/u.jpg", list[1].strStudyUID);
            list = new IHDPatExamList();
            // Restricting to E3, which has no data, returns 1. An empty patient id is expected to
            // be refused.
            Assert.Equal(1, c.GetPatMedDataList("P1", "E3", ref list));
            Assert.Contains("CIHDDBInvalidParamExp: strPatientID", T.Fault(() => c.GetPatMedDataList("", null, ref list)));

            IHDDicomSettingInfo dicom = new IHDDicomSettingInfo();
            // With no dicom_setting row the call returns 1. After the insert, the AE name and port
            // are read back.
            Assert.Equal(1, c.GetDicomSettingInfo(ref dicom));
            T.Sql("INSERT INTO dicom_setting VALUES ('127.0.0.1', 'AE1', 104, '1.2.840.10008.1.2')");
            Assert.Equal(0, c.GetDicomSettingInfo(ref dicom));
            Assert.Equal("AE1", dicom.strAEName);
            Assert.Equal(104, dicom.nPort);

            // Visit 1 uses M1. Visit 2 uses M9, which has no media_dict row.
            T.Sql("INSERT INTO care_report (patient_id, visit_id, item_no, document_type, first_media_name, first_path) VALUES ('P1', 1, 1, 'F', 'M1', 'c.pdf'), ('P1', 2, 1, 'F', 'M9', 'd.pdf')");
            IHDCareReportQry cq = new IHDCareReportQry();
            cq.strPatientID = "P1";
            IHDCareReportList care = new IHDCareReportList();
            Assert.Equal(0, c.SearchCareReport(cq, ref care));
            Assert.Equal("ftp://u:p@h1:21/c.pdf", care[0].strFirstPath);
            Assert.Equal("FTP", care[0].strFirstMediaName);
            // An unknown media gives a null media name and an empty path, not the stored "d.pdf".
            Assert.Null(care[1].strFirstMediaName);
            Assert.Equal("", care[1].strFirstPath);
            // Visit 3 has no care report, so the call returns 1. A null patient id is expected to
            // be refused.
            cq.nVisitID = 3;
            care = new IHDCareReportList();
            Assert.Equal(1, c.SearchCareReport(cq, ref care));
            cq.strPatientID = null;
            Assert.Contains("clsCareReportQry.strPatientID", T.Fault(() => c.SearchCareReport(cq, ref care)));

            // Importing twice both succeed. The act index then holds three entries for P1, as many
            // as P1 has exams, so the second import is not expected to add duplicates.
            Assert.Equal(0, c.ImportHistoryData("P1"));
            Assert.Equal(0, c.ImportHistoryData("P1"));
            ActIndexList acts = new ActIndexList();
            Assert.Equal(0, T.Client<IIntegViewService>(typeof(IntegViewService)).SearchActIndex(new ActIndexQry { HospitalCode = "0001", PatID = "P1" }, ref acts));
            Assert.Equal(3, acts.Count);
            // Every imported entry is expected to carry hospital code 0001 and exam state 7.
            Assert.All(acts, x => Assert.Equal("0001 7", x.HospitalCode + " " + x.ExamState));
            Assert.Contains("strPatientID", T.Fault(() => c.ImportHistoryData(null)));
        }

        /// <summary>
        /// Builds an in-patient CT order for P1, visit 1, requested by D1 and performed by X1. It
        /// holds one item per code, numbered from 1, with the code also used as the item name.
        /// Passing no codes yields an order with an empty item list.
        /// </summary>
        private static IHDPatExamOrder Order(string strExamNo, params string[] codes)
        {
            IHDPatExamOrder o = new IHDPatExamOrder();
            o.strExamNo = strExamNo;
            o.strPatientID = "P1";
            o.nVisitID = 1;
            o.strName = "Li";
            o.strExamClass = "CT";
            o.strReqDept = "D1";
            o.strPerformedBy = "X1";
            o.dtReqDateTime = new DateTime(2026, 6, 1);
            o.ePatientSource = IHDEnumPatientSource.IN_HOSPITAL;
            o.clsListExamItem = new IHDPatExamItemList();
            for (int i = 0; i < codes.Length; i++)
            {
                o.clsListExamItem.Add(new IHDPatExamItem { strExamNo = strExamNo, nExamItemNo = i + 1, strExamItemCode = codes[i], strExamItem = codes[i] });
            }
            return o;
        }

        /// <summary>
        /// A one-entry act-index list carrying the given client id, passed along with the
        /// exam-order calls.
        /// </summary>
        private static IHDActIndexTempList Acts(string strClientID)
        {
            return new IHDActIndexTempList { new IHDActIndexTemp { strActClientId = strClientID } };
        }

        /// <summary>
        /// Clears every table the exam-order tests write to. It then seeds CT1 as one CT1 unit plus
        /// two FILM units, priced 200 and 10. Billing CT1 therefore totals 200 + 2 × 10 = 220.
        /// </summary>
        private static void ClearExams()
        {
            T.Sql("DELETE FROM exam_master; DELETE FROM exam_appoints; DELETE FROM exam_items; DELETE FROM exam_bill_items; DELETE FROM clinic_vs_charge; DELETE FROM price_list;"
                + " DELETE FROM pats_in_hospital; DELETE FROM dept_dict; DELETE FROM doctor_orders; DELETE FROM outp_treat_rec; DELETE FROM outp_orders");
            T.Sql("INSERT INTO clinic_vs_charge VALUES (68, 'CT1', 1, 68, 'CT1', '-', 1, 'time'), (68, 'CT1', 2, 73, 'FILM', '-', 2, 'pc')");
            T.Sql("INSERT INTO price_list (item_class, item_code, item_name, item_spec, units, price, start_date) VALUES ('D', 'CT1', 'CT', '-', 'time', 200, '2020-01-01'),"
                + " ('I', 'FILM', 'Film', '-', 'pc', 10, '2020-01-01')");
        }

        /// <summary>
        /// Mono's WCF client drops a returned ref T? value, so such replies are read as SOAP
        /// </summary>
        private static string Soap(string strOperation, string strArgs)
        {
            // Posts a hand-built SOAP 1.1 envelope to ExamService.svc with the SOAPAction header
            // the contract uses, and returns the raw reply text. The argument XML is inserted as
            // given without escaping, so callers must pass well-formed elements.
            System.Net.WebClient web = new System.Net.WebClient();
            web.Headers["Content-Type"] = "text/xml; charset=utf-8";
            web.Headers["SOAPAction"] = "\"http://tempuri.org/IExamService/" + strOperation + "\"";
            return web.UploadString(HostFixture.BASE + "ExamService.svc", "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><" + strOperation
                + " xmlns=\"http://tempuri.org/\">" + strArgs + "</" + strOperation + "></s:Body></s:Envelope>");
        }

        [Fact]
        public void Exam_orders_are_inserted_billed_listed_and_counted()
        {
            ClearExams();
            IExamService c = T.Client<IExamService>(typeof(ExamService));
            // A fresh id tells this run's act-index temp entry apart from any left by earlier
            // runs.
            string strClient = Guid.NewGuid().ToString("N");
            IHDActIndexInfoList acts = new IHDActIndexInfoList();
            Assert.Equal(0, c.InsertPatExamOrder(Order("A1", "CT1"), Acts(strClient), ref acts));
            IHDActIndexTempList temps = null;
            // The temp entry sent with the order is expected to be readable from the act-index
            // service, exactly once.
            new ActIndexServiceClient().GetActIndexTemp(ref temps);
            Assert.Single(temps, t => t.strActClientId == strClient);
            // The new order is stored in exam_appoints as APPLYING and IN_HOSPITAL.
            Assert.Equal(1, T.Sql("UPDATE exam_appoints SET name = name WHERE exam_no = 'A1' AND result_status = @p0 AND patient_source = @p1",
                (int)IHDEnumResultStatus.APPLYING, (int)IHDEnumPatientSource.IN_HOSPITAL));
            Assert.Equal(1, T.Sql("UPDATE exam_items SET costs = costs WHERE exam_no = 'A1' AND exam_item_code = 'CT1'"));
            // The FILM bill row is expected at charges and costs 20 (2 × 10), ordered by the
            // request department D1, and unverified.
            Assert.Equal(1, T.Sql("UPDATE exam_bill_items SET costs = costs WHERE exam_no = 'A1' AND item_code = 'FILM' AND charges = 20 AND costs = 20 AND ordered_by = 'D1' AND verified_indicator = 0"));
            // Billing CT1 plus an unmapped NONE returns 2, the two bill rows CT1 maps to. NONE
            // adds none.
            Assert.Equal(1, c.InsertIntoExamBillItems(Order("A1", "CT1", "NONE")) - 1);
            Assert.Contains("clsPatExamMaster.strExamNo", T.Fault(() => c.InsertPatExamOrder(Order(null), Acts(strClient), ref acts)));

            double? dCosts = null;
            Assert.Equal(0, c.GetExamBillItemsCostsByItemCode("CT1", ref dCosts));
            // The SOAP reply shows the CT1 cost as 220: the CT1 row at 200 plus the FILM row at
            // 20.
            Assert.Contains("<dCosts>220</dCosts>", Soap("GetExamBillItemsCostsByItemCode", "<strExamItemCode>CT1</strExamItemCode>"));
            // An item code with no bill rows returns 1, and an empty code is expected to be
            // refused.
            Assert.Equal(1, c.GetExamBillItemsCostsByItemCode("NONE", ref dCosts));
            Assert.Contains("strExamItemCode", T.Fault(() => c.GetExamBillItemsCostsByItemCode("", ref dCosts)));

            T.Sql("INSERT INTO exam_master (exam_no, patient_id, visit_id, name, result_status, scheduled_date, req_dept) VALUES ('M1', 'P1', 1, 'Li', @p0, '2026-06-02', 'D1'),"
                + " ('M2', 'P1', 1, 'Li', @p1, '2026-06-03', 'D2')", (int)IHDEnumResultStatus.PERFORMED, (int)IHDEnumResultStatus.SCHEDULED);
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, dept_code, bed_no) VALUES ('P1', 1, 'W1', 'D1', 7)");
            IHDEnumResultStatus? eStatus = null;
            // M1's status comes from exam_master. A1 exists only in exam_appoints, yet its
            // APPLYING status is found as well.
            Assert.Equal(0, c.GetExamOrderStatus("M1", ref eStatus));
            Assert.Contains("<eResultStatus>PERFORMED</eResultStatus>", Soap("GetExamOrderStatus", "<strExamNo>M1</strExamNo>"));
            Assert.Contains("<eResultStatus>APPLYING</eResultStatus>", Soap("GetExamOrderStatus", "<strExamNo>A1</strExamNo>"));
            Assert.Equal(1, c.GetExamOrderStatus("X", ref eStatus));
            IHDExamResultStatusInfoList states = new IHDExamResultStatusInfoList();
            // X is skipped, and M1 is expected before A1 even though A1 was asked for first.
            Assert.Equal(0, c.GetExamResultStatusList(new IHDExamNoList { "A1", "M1", "X" }, ref states));
            Assert.Equal(new[] { "M1", "A1" }, states.ConvertAll(x => x.strExamNo));

            IHDPatExamQry pq = new IHDPatExamQry { strPatID = "P1", eQryType = IHDEnumQryType.IN_PATIENT, nVisitID = 1 };
            IHDPatExamList exams = new IHDPatExamList();
            // The in-patient list for visit 1 is expected to hold M1 and M2 from exam_master, then
            // A1 with its status and its single CT1 item.
            Assert.Equal(0, c.GetPatExamList(pq, ref exams));
            Assert.Equal(new[] { "M1", "M2", "A1" }, exams.ConvertAll(x => x.strExamNo));
            Assert.Equal(IHDEnumResultStatus.APPLYING, exams[2].eResultStatus);
            Assert.Equal("CT1", Assert.Single(exams[2].clsListPatExamItem).strExamItemCode);
            exams = new IHDPatExamList();
            // This list is expected to hold two orders, one fewer than the list above. A null
            // patient id is expected to be refused.
            Assert.Equal(0, c.GetFZPatExamMasterList(pq, ref exams));
            Assert.Equal(2, exams.Count);
            pq.strPatID = null;
            Assert.Contains("clsPatExamQry.strPatID", T.Fault(() => c.GetFZPatExamMasterList(pq, ref exams)));

            IHDPatExamAppointQry aq = new IHDPatExamAppointQry { strWardCode = "W1" };
            IHDPatExamAppointList appoints = new IHDPatExamAppointList();
            int nPages = 0;
            // Searching ward W1 finds all three orders. M1 is expected to take bed 7 from
            // pats_in_hospital.
            Assert.Equal(0, c.SearchPatExamAppoint(0, 0, 0, ref nPages, aq, ref appoints));
            Assert.Equal(new[] { "M1", "M2", "A1" }, appoints.ConvertAll(x => x.strExamNo));
            Assert.Equal(7, appoints[0].nBedNo);
            Assert.Equal(IHDEnumResultStatus.APPLYING, appoints[2].eReultStatus);
            aq.eListResultStatus = new IHDResultStatusList { IHDEnumResultStatus.SCHEDULED };
            appoints = new IHDPatExamAppointList();
            // A SCHEDULED filter keeps only M2. The count call agrees with 1, and with no filter
            // it gives 3.
            Assert.Equal(0, c.SearchPatExamAppoint(0, 0, 0, ref nPages, aq, ref appoints));
            Assert.Equal("M2", Assert.Single(appoints).strExamNo);
            int nCount = 0;
            Assert.Equal(0, c.SearchPatExamAppointCount(aq, ref nCount));
            Assert.Equal(1, nCount);
            aq.eListResultStatus = null;
            Assert.Equal(0, c.SearchPatExamAppointCount(aq, ref nCount));
            Assert.Equal(3, nCount);
            appoints = new IHDPatExamAppointList();
            // With arguments (1, 1, 0), only M2, the second of the three matches, comes back and 3
            // pages are reported. This fits one row per page counted from zero. The (0, 0, 0)
            // calls above returned every row.
            Assert.Equal(0, c.SearchPatExamAppoint(1, 1, 0, ref nPages, aq, ref appoints));
            Assert.Equal("M2", Assert.Single(appoints).strExamNo);
            Assert.Equal(3, nPages);

            // The update returns 0, yet A1's status still reads APPLYING afterwards. An unknown
            // exam number returns 1.
            Assert.Equal(0, c.UpdateExamAppointsStatus("A1", "6"));
            Assert.Contains("<eResultStatus>APPLYING</eResultStatus>", Soap("GetExamOrderStatus", "<strExamNo>A1</strExamNo>"));
            Assert.Equal(1, c.UpdateExamAppointsStatus("X", "6"));
            string strExamNo = null, strNext = null;
            // Two fetches in a row give numeric exam numbers one apart.
            Assert.Equal(0, c.FetchNewExamNo(ref strExamNo));
            c.FetchNewExamNo(ref strNext);
            Assert.Equal(long.Parse(strExamNo) + 1, long.Parse(strNext));
        }

        [Fact]
        public void Exam_orders_are_cancelled_replaced_and_saved_with_orders()
        {
            ClearExams();
            // M2 carries technician T9, used below to check what a replacement order keeps. Both
            // appointments start at status 48.
            T.Sql("INSERT INTO exam_master (exam_no, patient_id, result_status, technician) VALUES ('M1', 'P1', @p0, NULL), ('M2', 'P1', @p0, 'T9'), ('M3', 'P1', @p0, NULL)", (int)IHDEnumResultStatus.SCHEDULED);
            T.Sql("INSERT INTO exam_appoints (exam_no, patient_id, name, result_status, exam_class, req_date_time) VALUES ('A1', 'P1', 'Li', 48, NULL, NULL), ('A2', 'P1', 'Old', 48, 'XRAY', '2026-06-02')");
            IExamService c = T.Client<IExamService>(typeof(ExamService));
            IHDActIndexInfoList acts = new IHDActIndexInfoList();
            // Cancelling M1, an exam_master order, sets it to APPLY_CANCELED.
            Assert.Equal(0, c.CancelPatExamOrder("M1", Acts("x"), ref acts));
            Assert.Equal(1, Count("exam_master WHERE exam_no = 'M1' AND result_status = @p0", (int)IHDEnumResultStatus.APPLY_CANCELED));
            // Cancelling A1, an appointment, moves it into exam_master as CANCEL_PERFORM with its
            // name, and removes it from exam_appoints.
            Assert.Equal(0, c.CancelPatExamOrder("A1", Acts("x"), ref acts));
            Assert.Equal(1, Count("exam_master WHERE exam_no = 'A1' AND name = 'Li' AND result_status = @p0", (int)IHDEnumResultStatus.CANCEL_PERFORM));
            Assert.Equal(0, Count("exam_appoints WHERE exam_no = 'A1'"));
            // Unlike most calls, cancelling an unknown number still returns 0. An empty number is
            // expected to be refused.
            Assert.Equal(0, c.CancelPatExamOrder("X", Acts("x"), ref acts));
            Assert.Contains("strExamNo", T.Fault(() => c.CancelPatExamOrder("", Acts("x"), ref acts)));

            // Replacing M2 cancels it and stores N1 as APPLYING with one item. The technician T9
            // is not carried over.
            Assert.Equal(0, c.UpdatePatExamOrder("M2", Order("N1", "CT1")));
            Assert.Equal(1, Count("exam_master WHERE exam_no = 'M2' AND result_status = @p0", (int)IHDEnumResultStatus.APPLY_CANCELED));
            Assert.Equal(1, Count("exam_master WHERE exam_no = 'N1' AND req_dept = 'D1' AND technician IS NULL AND result_status = @p0", (int)IHDEnumResultStatus.APPLYING));
            Assert.Equal(1, Count("exam_items WHERE exam_no = 'N1'"));
            // An appointment replaced: it is retired with its own data under its own number, the new order stored once.
            Assert.Equal(0, c.UpdatePatExamOrder("A2", Order("N2", "CT1")));
            Assert.Equal(1, Count("exam_master WHERE exam_no = 'A2' AND name = 'Old' AND exam_class = 'XRAY' AND req_date_time = '2026-06-02' AND result_status = @p0", (int)IHDEnumResultStatus.CANCEL_PERFORM));
            Assert.Equal(1, Count("exam_master WHERE exam_no = 'N2' AND result_status = @p0", (int)IHDEnumResultStatus.APPLYING));
            Assert.Equal(1, Count("exam_master WHERE exam_no = 'N2'"));
            Assert.Equal(0, Count("exam_appoints WHERE exam_no = 'A2'"));

            Exception err = null; // own thread: the test thread carries an ambient System.Transactions transaction that NHibernate would join
            System.Threading.Thread th = new System.Threading.Thread(() =>
            {
                try
                {
                    // Both service calls share this session and transaction, so nothing they write
                    // is visible to the later counts until Commit.
                    using (NHibernate.ISession session = DataDeal.NHibernateDatabaseFactory.GetISession())
                    using (NHibernate.ITransaction tx = session.BeginTransaction())
                    {
                        ExamService s = new ExamService();
                        // Here an unknown number returns 1, where the non-session cancel above
                        // returned 0.
                        Assert.Equal(0, s.CancelPatExamOrderForIntegration(session, "M3", Acts("x"), ref acts));
                        Assert.Equal(1, s.CancelPatExamOrderForIntegration(session, "X", Acts("x"), ref acts));
                        IHDDocOrderList none = new IHDDocOrderList();
                        Assert.Equal(0, s.SaveInpExamOrderForIntegration(session, Order("I1", "CT1"), ref none, Acts("x"), ref acts));
                        // Bills I2's CT1 for two rows. With the two rows the saved I1 order gets,
                        // exam_bill_items ends with 4 rows for I1 and I2.
                        Assert.Equal(2, s.InsertIntoExamBillItems(session, Order("I2", "CT1")));
                        tx.Commit();
                    }
                }
                catch (Exception e)
                {
                    // Assert failures inside the thread are exceptions thrown there. Keeping them
                    // in err lets Assert.Null on the test thread report them.
                    err = e;
                }
            });
            th.Start();
            th.Join();
            Assert.Null(err);
            Assert.Equal(1, Count("exam_master WHERE exam_no = 'M3' AND result_status = @p0", (int)IHDEnumResultStatus.CANCEL_PERFORM));
            Assert.Equal(1, Count("exam_appoints WHERE exam_no = 'I1'"));
            Assert.Equal(4, Count("exam_bill_items WHERE exam_no IN ('I1', 'I2')"));

            IHDOutpOrder outp = new IHDOutpOrder { strPatientID = "P1", nVisitNO = 3, strSerialNO = "S9", strDoctor = "d1" };
            IHDOutpTreatList treats = new IHDOutpTreatList { new IHDOutpTreat { nVisitNO = 3, strSerialNO = "S9", nItemNO = 1, strItemCode = "CT1", eClinicItemClass = IHDEnumClinicItemClass.EXAMINATION } };
            // The saved outpatient order is expected to get an order date written back into outp.
            // It also produces an outp_orders row for doctor d1 and a treat row for CT1 with item
            // class 68.
            Assert.Equal(0, c.SaveOutpExamOrder(Order("O1", "CT1"), treats, ref outp, Acts("x"), ref acts));
            Assert.NotNull(outp.dtOrderDate);
            Assert.Equal(1, T.Sql("UPDATE outp_orders SET doctor = doctor WHERE patient_id = 'P1' AND order_date IS NOT NULL AND doctor = 'd1'"));
            Assert.Equal(1, T.Sql("UPDATE outp_treat_rec SET item_no = item_no WHERE item_code = 'CT1' AND item_class = 68"));
            // A null treat list is expected to be refused.
            Assert.Contains("clsListOutpTreat", T.Fault(() => c.SaveOutpExamOrder(Order("O2"), null, ref outp, Acts("x"), ref acts)));

            IHDDocOrderList orders = new IHDDocOrderList { new IHDDocOrder { strPatientID = "P1", nVisitID = 1, nOrderNo = 1, nOrderSubNo = 1, strOrderText = "CT",
                eOrderClass = IHDEnumOrderClass.EXAMINATION, eOrderStatus = IHDEnumOrderStatus.NEW } };
            // S1 is saved with doctor order 1/1. S2 then saves the same order number with new text
            // "CT head".
            Assert.Equal(0, c.SaveInpExamOrder(Order("S1", "CT1"), ref orders, Acts("x"), ref acts));
            orders[0].strOrderText = "CT head";
            Assert.Equal(0, c.SaveInpExamOrder(Order("S2"), ref orders, Acts("x"), ref acts));
            IHDDocOrderQry dq = new IHDDocOrderQry { strPatientID = "P1", clsListOrderClass = new IHDOrderClassList { IHDEnumOrderClass.EXAMINATION } };
            IHDDocOrderList found = new IHDDocOrderList();
            Assert.Equal(0, c.SearchDoctorOrderList(dq, ref found));
            // Only one order is found, holding the new text and still NEW, so the second save is
            // expected to update order 1/1 rather than add another.
            Assert.Equal("CT head", Assert.Single(found).strOrderText);
            Assert.Equal(IHDEnumOrderStatus.NEW, found[0].eOrderStatus);
            dq.nVisitID = 2;
            // Visit 2 has no orders, so the call returns 1.
            Assert.Equal(1, c.SearchDoctorOrderList(dq, ref found));
            orders[0].nOrderNo = null;
            // A doctor order without an order number is refused, and S3 is expected not to have
            // been stored at all.
            Assert.Contains("nOrderNo", T.Fault(() => c.SaveInpExamOrder(Order("S3"), ref orders, Acts("x"), ref acts)));
            Assert.Equal(0, Count("exam_appoints WHERE exam_no = 'S3'"));
        }

        [Fact]
        public void Exam_templates_are_made_listed_renamed_and_deleted()
        {
            T.Sql("DELETE FROM exam_template_master; DELETE FROM exam_template_items; DELETE FROM dept_dict");
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name) VALUES ('D1', 'Surgery'), ('X1', 'Radiology')");
            IExamService c = T.Client<IExamService>(typeof(ExamService));
            long lID = 0;
            // The template id comes from the service first and is then used for both the template
            // and its items.
            Assert.Equal(0, c.FetchNewExamTemplateID(ref lID));
            IHDExamTemplate t = new IHDExamTemplate { lExamTemplateID = lID, strExamTemplateName = "Head", strCreateDept = "D1", strPerformDeptCode = "X1", lUrgency = 1 };
            IHDExamTemplateItemList items = new IHDExamTemplateItemList { new IHDExamTemplateItem { lExamTemplateID = lID, nExamItemNo = 1, strExamItemCode = "CT1" } };
            Assert.Equal(0, c.InsertExamTemplate(t, items));
            bool bExist = false;
            // Existence is checked by department and name: "Head" in D1 is found, and "Neck" is
            // not.
            Assert.Equal(0, c.ExistsExamTemplate("D1", "Head", ref bExist));
            Assert.True(bExist);
            c.ExistsExamTemplate("D1", "Neck", ref bExist);
            Assert.False(bExist);
            IHDExamTemplateList list = new IHDExamTemplateList();
            // Department codes are resolved through dept_dict into creating and performing
            // department names. D9 has no templates, so the call returns 1.
            Assert.Equal(0, c.GetExamTemplateList("D1", ref list));
            Assert.Equal("Surgery", list[0].strDeptName);
            Assert.Equal("Radiology", list[0].strPerformDeptName);
            Assert.Equal(1, c.GetExamTemplateList("D9", ref list));

            Assert.Equal(0, c.UpdateExamTemplateName(lID, "Head 2"));
            // lID + 100 is taken to be an id with no template, so the rename returns 1.
            Assert.Equal(1, c.UpdateExamTemplateName(lID + 100, "Head 2"));
            items.Add(new IHDExamTemplateItem { lExamTemplateID = lID, nExamItemNo = 2, strExamItemCode = "MR1" });
            // Replacing the items with CT1 and MR1 reads both back in item-number order.
            Assert.Equal(0, c.UpdateExamTemplateItem(lID, items));
            IHDExamTemplateItemList read = new IHDExamTemplateItemList();
            Assert.Equal(0, c.GetExamTemplateItemList(lID, ref read));
            Assert.Equal(new[] { "CT1", "MR1" }, read.ConvertAll(x => x.strExamItemCode));
            items.RemoveAt(0);
            // Removing CT1 first leaves MR1 alone, and this call renames the template and replaces
            // its items together.
            Assert.Equal(0, c.UpdateExamTemplate(lID, "Head 3", items));
            // For an unknown id the call is expected to be refused, with the rename step's failure
            // text in the fault.
            Assert.Contains("更新模板名称失败", T.Fault(() => c.UpdateExamTemplate(lID + 100, "x", items)));
            t.strExamTemplateName = "Head 4";
            t.strExamReason = "pain";
            // A null item list updates the name and reason but leaves the items as they were, so
            // MR1 remains the only item.
            Assert.Equal(0, c.UpdateIHDExamTemplate(t, null));
            list = new IHDExamTemplateList();
            c.GetExamTemplateList("D1", ref list);
            Assert.Equal("Head 4", list[0].strExamTemplateName);
            Assert.Equal("pain", list[0].strExamReason);
            read = new IHDExamTemplateItemList();
            c.GetExamTemplateItemList(lID, ref read);
            Assert.Equal("MR1", Assert.Single(read).strExamItemCode);
            // A template without an id is expected to be refused.
            t.lExamTemplateID = null;
            Assert.Contains("IHDExamTemplate.lExamTemplateID", T.Fault(() => c.UpdateIHDExamTemplate(t, null)));
            // After deletion both the items and the template list are gone, so each call returns
            // 1.
            Assert.Equal(0, c.DeleteExamTemplate(lID));
            Assert.Equal(1, c.GetExamTemplateItemList(lID, ref read));
            Assert.Equal(1, c.GetExamTemplateList("D1", ref list));
        }

        [Fact]
        public void Exam_messages_apply_assists_and_ecg_data()
        {
            T.Sql("DELETE FROM exam_master; DELETE FROM pats_in_hospital; DELETE FROM exam_apply_assist; DELETE FROM ecg_exam_data; DELETE FROM ecg_path_data");
            // M1 is P1's, with physician d1, status 55, source 50 and scheduled 06-02. M2 is P2's,
            // with physician d2, status 50, source 49 and scheduled 06-05.
            T.Sql("INSERT INTO exam_master (exam_no, patient_id, visit_id, name, req_physician, result_status, scheduled_date, patient_source) VALUES"
                + " ('M1', 'P1', 1, 'Li', 'd1', 55, '2026-06-02', 50), ('M2', 'P2', 1, 'Wang', 'd2', 50, '2026-06-05', 49)");
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code) VALUES ('P1', 1, 'W1'), ('P2', 1, 'W2')");
            IExamService c = T.Client<IExamService>(typeof(ExamService));
            IHDMessageInfoList msgs = new IHDMessageInfoList();
            // For doctor d1 with patient source "2", M1 is found, its status given as "7". Source
            // "1" finds nothing and returns 1.
            Assert.Equal(0, c.SearchDoctorMessageInfoList(new IHDMessageQry { strstrDoctorName = "d1", strPatientSource = "2" }, ref msgs));
            Assert.Equal("7", Assert.Single(msgs).strStatus);
            Assert.Equal(1, c.SearchDoctorMessageInfoList(new IHDMessageQry { strstrDoctorName = "d1", strPatientSource = "1" }, ref msgs));
            Assert.Contains("strstrDoctorName", T.Fault(() => c.SearchDoctorMessageInfoList(new IHDMessageQry(), ref msgs)));
            msgs = new IHDMessageInfoList();
            // Ward W2 from 06-03 finds only M2: M1 is in ward W1 and scheduled earlier. A missing
            // ward code is expected to be refused.
            Assert.Equal(0, c.SearchNurseMessageInfoList(new IHDMessageQry { strWardCode = "W2", dtStartDate = new DateTime(2026, 6, 3) }, ref msgs));
            Assert.Equal("Wang", Assert.Single(msgs).strPatientName);
            Assert.Contains("strWardCode", T.Fault(() => c.SearchNurseMessageInfoList(new IHDMessageQry(), ref msgs)));

            // Row 2 is CT with sub class HEAD, and row 1 is CT with no sub class.
            T.Sql("INSERT INTO exam_apply_assist VALUES (2, 'CT', 'HEAD', 'fast 4h', 'blood'), (1, 'CT', NULL, 'remove metal', NULL)");
            IHDExamApplyAssistList assists = new IHDExamApplyAssistList();
            IHDExamApplyAssistQryList aq = new IHDExamApplyAssistQryList { new IHDExamApplyAssistQry { strExamClass = "CT", strExamSubClass = "HEAD" },
                new IHDExamApplyAssistQry { strExamClass = "CT" }, new IHDExamApplyAssistQry { strExamClass = "MR" } };
            Assert.Equal(0, c.GetExamApplyAssist(aq, ref assists));
            // Each query gets one entry, in query order. CT/HEAD matches row 2, CT alone matches
            // row 1, and MR matches nothing but still gets an entry with a null remind.
            Assert.Equal(new[] { "fast 4h", "remove metal", null }, assists.ConvertAll(x => x.strExamRemind));
            Assert.Contains("strExamClass", T.Fault(() => c.GetExamApplyAssist(new IHDExamApplyAssistQryList { new IHDExamApplyAssistQry() }, ref assists)));

            string strExamNo = "old";
            // With no ECG rows the call returns 1 and clears the ref string to "", rather than
            // leaving "old".
            Assert.Equal(1, c.GetEcgExamData(ref strExamNo));
            Assert.Equal("", strExamNo);
            // M0 is already flagged 1. Among the flag-0 rows, M1 is expected first even though M2
            // was inserted first. After M1 is flagged, M2 is next.
            T.Sql("INSERT INTO ecg_exam_data VALUES ('M2', 0), ('M1', 0), ('M0', 1)");
            Assert.Equal(0, c.GetEcgExamData(ref strExamNo));
            Assert.Equal("M1", strExamNo);
            Assert.Equal(0, c.UpdateEcgExamData("M1", 1));
            c.GetEcgExamData(ref strExamNo);
            Assert.Equal("M2", strExamNo);
            // Flagging an unknown exam returns 1.
            Assert.Equal(1, c.UpdateEcgExamData("X", 1));
            Assert.Equal(0, c.InsertEcgPathInfo("M1", "M9", "ecg/1.xml"));
            // A null path is expected to be refused.
            Assert.Contains("strPath", T.Fault(() => c.InsertEcgPathInfo("M1", "M9", null)));
            IHDPatExamList exams = new IHDPatExamList();
            // P1's only exam, M1, is listed with the ECG path stored above attached.
            c.GetFZPatExamMasterList(new IHDPatExamQry { strPatID = "P1", eQryType = IHDEnumQryType.OUT_IN_PATIENT }, ref exams);
            Assert.Equal("ecg/1.xml", Assert.Single(Assert.Single(exams).clsListExamEcgPath).strPath);
            // M3 has only patient and visit set, yet it is expected to be listed for visit 4, with
            // that visit number read back.
            T.Sql("INSERT INTO exam_master (exam_no, patient_id, visit_id) VALUES ('M3', 'P3', 4)");
            exams = new IHDPatExamList();
            Assert.Equal(0, c.GetFZPatExamMasterList(new IHDPatExamQry { strPatID = "P3", eQryType = IHDEnumQryType.IN_PATIENT, nVisitID = 4 }, ref exams));
            Assert.Equal(4, Assert.Single(exams).nVistiID);
        }
    }
}
