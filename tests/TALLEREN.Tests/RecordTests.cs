/*
 * Tests the diagnosis, reminder, integrated-view and medical-record services against shared
 * tables. Each test wipes and reseeds the tables it touches, calls a service through a client for
 * its interface, and checks the return code and then the stored rows. In these checks, 0 means
 * rows were found or changed and 1 means nothing matched. The integrated-view service uses -1 and
 * -2 for bad input, and argument errors surface as fault text made of E plus the field name. Many
 * checks run a no-op UPDATE, which sets a column to itself under a filter, so the expected count
 * of matching rows is proven without changing the data.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using TALLEREN.DataModel;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;
using DT = TALLEREN.DataModel.IHDEnumDiagnosisType;

namespace TALLEREN.Tests
{
    /// <summary>
    /// Runs in the "host" collection, so it never runs in parallel with other tests that clear the
    /// same tables.
    /// </summary>
    [Collection("host")]
    public class RecordTests
    {
        /// <summary>
        /// A fixed timestamp used for request, issue and delete times, so formatted results such as
        /// "09:00:00" are deterministic.
        /// </summary>
        private static readonly DateTime DAY = new DateTime(2026, 3, 1, 9, 0, 0);
        /// <summary>
        /// The prefix of invalid-parameter fault text; assertions append the offending field name,
        /// for example E + "strPatientID".
        /// </summary>
        private const string E = "DataDeal.CIHDDBInvalidParamExp: ";

        private static IHDPatDiagnosis Diag(string strPatientID, int nVisitID, DT eType, int nNo, string strDesc)
        {
            return new IHDPatDiagnosis { strPatientID = strPatientID, nVisitID = nVisitID, eDiagnosisType = eType, nDiagNo = nNo, strDiagDesc = strDesc };
        }

        private static IHDPatDiagComp Comp(string strPatientID, string strGroup, string strCorr)
        {
            // Every comparison row is built for visit 1, which the Get and Delete calls below rely
            // on.
            return new IHDPatDiagComp { strPatientID = strPatientID, nVisitID = 1, strDiagCompGroupCode = strGroup, strDiagCorrCode = strCorr };
        }

        [Fact]
        public void Diagnosis_categories_insert_get_delete()
        {
            T.Sql("DELETE FROM diagnostic_category");
            IDiagInfoService c = T.Client<IDiagInfoService>(typeof(DiagInfoService));
            IHDDiagnosisCategory cat = new IHDDiagnosisCategory { strPatientID = "P1", nVisitID = 1, eDiagnosisType = DT.ADMISSION_DIAGNOSIS, nDiagnosisNo = 1, strDiagnosisCode = "J18" };
            // The same object is inserted twice, the second time with number 2 and code R50,
            // giving two rows for the visit.
            Assert.Equal(0, c.InsertDiagnosisCategory(cat));
            cat.nDiagnosisNo = 2;
            cat.strDiagnosisCode = "R50";
            Assert.Equal(0, c.InsertDiagnosisCategory(cat));
            IHDDiagnosisCategoryList list = new IHDDiagnosisCategoryList();
            Assert.Equal(0, c.GetDiagnosticCategory("P1", 1, ref list));
            Assert.Equal(new[] { "J18", "R50" }, list.ConvertAll(x => x.strDiagnosisCode));
            // cat still holds number 2, so only the R50 row is deleted.
            Assert.Equal(0, c.DeleteDiagnosisCategory(cat));
            list = new IHDDiagnosisCategoryList();
            Assert.Equal(0, c.GetDiagnosticCategory("P1", 1, ref list));
            Assert.Equal("J18", Assert.Single(list).strDiagnosisCode);
            // With only patient and visit set, the delete removes every remaining category of that
            // visit, and the next Get returns 1.
            Assert.Equal(0, c.DeleteDiagnosisCategory(new IHDDiagnosisCategory { strPatientID = "P1", nVisitID = 1 }));
            Assert.Equal(1, c.GetDiagnosticCategory("P1", 1, ref list));
            // A missing patient id faults before anything is written.
            Assert.Equal(E + "strPatientID", T.Fault(() => c.InsertDiagnosisCategory(new IHDDiagnosisCategory { nVisitID = 1 })));
        }

        [Fact]
        public void Patient_diagnoses_insert_get_multi_update_delete()
        {
            T.Sql("DELETE FROM diagnosis; DELETE FROM pat_visit");
            IDiagInfoService c = T.Client<IDiagInfoService>(typeof(DiagInfoService));
            IHDPatDiagnosisList ins = new IHDPatDiagnosisList
            {
                Diag("P1", 1, DT.ADMISSION_DIAGNOSIS, 1, "Fever"),
                Diag("P1", 1, DT.ADMISSION_DIAGNOSIS, 2, "Cough"),
                Diag("P2", 1, DT.CLINIC_DIAGNOSIS, 1, "Cold")
            };
            // Three diagnoses for two patients are inserted in one call.
            Assert.Equal(0, c.InsertPatDiagnosisList(ins));
            IHDPatDiagnosisList list = new IHDPatDiagnosisList();
            Assert.Equal(0, c.GetPatDiagnosis(new IHDPatDiagnosisQry { strPatientID = "P1", nVisitID = 1 }, ref list));
            Assert.Equal(new[] { "Fever", "Cough" }, list.ConvertAll(x => x.strDiagDesc));
            IHDPatDiagnosisQryList qs = new IHDPatDiagnosisQryList { new IHDPatDiagnosisQry { strPatientID = "P9" }, new IHDPatDiagnosisQry { strPatientID = "P2" } };
            // GetMultiPatDiagnosis appends to the list it is given: the pre-existing "kept" entry
            // stays first, P9 adds nothing, and P2 adds "Cold".
            list = new IHDPatDiagnosisList { Diag("X", 0, DT.CLINIC_DIAGNOSIS, 0, "kept") };
            Assert.Equal(0, c.GetMultiPatDiagnosis(qs, ref list));
            Assert.Equal(new[] { "kept", "Cold" }, list.ConvertAll(x => x.strDiagDesc));
            qs.RemoveAt(1);
            // With only the P9 query left, no query matches and the call returns 1.
            Assert.Equal(1, c.GetMultiPatDiagnosis(qs, ref list));
            IHDPatDiagnosis upd = Diag("P1", 1, DT.ADMISSION_DIAGNOSIS, 2, "Bronchitis");
            // Update matches on patient, visit, type and diagnosis number. Number 9 matches no row
            // (1), and a null number is a fault rather than a wildcard.
            Assert.Equal(0, c.UpdatePatDiagnosis(upd));
            upd.nDiagNo = 9;
            Assert.Equal(1, c.UpdatePatDiagnosis(upd));
            upd.nDiagNo = null;
            Assert.Equal(E + "nDiagNo", T.Fault(() => c.UpdatePatDiagnosis(upd)));
            list = new IHDPatDiagnosisList();
            // Searches by patient and diagnosis number without a visit; only the renamed number-2
            // row matches.
            c.GetPatDiagnosis(new IHDPatDiagnosisQry { strPatientID = "P1", nDiagnosisNo = 2 }, ref list);
            Assert.Equal("Bronchitis", Assert.Single(list).strDiagDesc);
            // Deleting by number 1 leaves the other diagnosis of the visit; the null description
            // does not take part in the match.
            Assert.Equal(0, c.DeletePatDiagnosis(Diag("P1", 1, DT.ADMISSION_DIAGNOSIS, 1, null)));
            list = new IHDPatDiagnosisList();
            c.GetPatDiagnosis(new IHDPatDiagnosisQry { strPatientID = "P1" }, ref list);
            Assert.Equal("Bronchitis", Assert.Single(list).strDiagDesc);
            // With no type or number, every diagnosis of the visit is removed.
            Assert.Equal(0, c.DeletePatDiagnosis(new IHDPatDiagnosis { strPatientID = "P1", nVisitID = 1 }));
            Assert.Equal(1, c.GetPatDiagnosis(new IHDPatDiagnosisQry { strPatientID = "P1" }, ref list));
            ins = new IHDPatDiagnosisList { Diag("P3", 1, DT.CLINIC_DIAGNOSIS, 1, "A"), new IHDPatDiagnosis { nVisitID = 1 } };
            Assert.Equal(E + "strPatientID", T.Fault(() => c.InsertPatDiagnosisList(ins)));
            Assert.Equal(1, c.GetPatDiagnosis(new IHDPatDiagnosisQry { strPatientID = "P3" }, ref list));
        }

        [Fact]
        public void Diagnosis_comparisons_insert_get_delete()
        {
            T.Sql("DELETE FROM diag_comparing");
            IDiagInfoService c = T.Client<IDiagInfoService>(typeof(DiagInfoService));
            // For group G1, C2 is inserted before C1.
            Assert.Equal(0, c.InsertPatDiagComparing(new IHDPatDiagCompList { Comp("P1", "G1", "C2"), Comp("P1", "G1", "C1"), Comp("P2", "G2", "C1") }));
            IHDPatDiagCompList list = new IHDPatDiagCompList();
            Assert.Equal(0, c.GetPatDiagCompList("P1", 1, ref list));
            // Rows come back ordered by correlation code (C1, C2), not in insertion order.
            Assert.Equal(new[] { "C1", "C2" }, list.ConvertAll(x => x.strDiagCorrCode));
            // Deletes all P1 visit-1 rows. The following Get returns 1 with an empty list, while
            // P2's row is untouched.
            Assert.Equal(0, c.DeletePatDiagComp("P1", 1));
            list = new IHDPatDiagCompList();
            Assert.Equal(1, c.GetPatDiagCompList("P1", 1, ref list));
            Assert.Empty(list);
            Assert.Equal(0, c.GetPatDiagCompList("P2", 1, ref list));
            // An empty patient id is rejected like a missing one; the field is reported as
            // strPatID.
            Assert.Equal(E + "strPatID", T.Fault(() => c.GetPatDiagCompList("", 1, ref list)));
            Assert.Equal(E + "nVisitID", T.Fault(() => c.InsertPatDiagComparing(new IHDPatDiagCompList { new IHDPatDiagComp { strPatientID = "P1" } })));
        }

        [Fact]
        public void Save_summary_replaces_the_visit_parts_named_by_the_flags()
        {
            // Every part that SaveSummary can replace gets an old row, so a replacement shows up
            // as the old row disappearing.
            T.Sql("DELETE FROM diagnosis; DELETE FROM diagnostic_category; DELETE FROM diag_comparing; DELETE FROM operation;"
                + " DELETE FROM blood_transfusion; DELETE FROM pat_visit; DELETE FROM diagnosis_dict");
            T.Sql("INSERT INTO pat_visit (patient_id, visit_id) VALUES ('P1', 1); INSERT INTO diagnosis_dict (diagnosis_code, diagnosis_name) VALUES ('J18', 'Pneumonia');"
                + " INSERT INTO diagnosis (patient_id, visit_id, diag_no) VALUES ('P1', 1, 5); INSERT INTO diagnostic_category (patient_id, visit_id, diagnosis_code) VALUES ('P1', 1, 'X');"
                + " INSERT INTO diag_comparing (patient_id, visit_id) VALUES ('P1', 1); INSERT INTO operation (patient_id, visit_id, operation_desc) VALUES ('P1', 1, 'Old');"
                + " INSERT INTO blood_transfusion (patient_id, visit_id, red_cell) VALUES ('P1', 1, 1)");
            IDiagInfoService c = T.Client<IDiagInfoService>(typeof(DiagInfoService));
            IHDPatVisitInfo visit = new IHDPatVisitInfo { strPatientID = "P1", nVisitID = 1, strDoctorInCharge = "new" };
            IHDPatDiagnosisList diags = new IHDPatDiagnosisList
            {
                Diag("P1", 1, DT.ADMISSION_DIAGNOSIS, 1, "Pneumonia"), Diag("P1", 1, DT.ADMISSION_DIAGNOSIS, 2, "Unknown")
            };
            IHDPatOperationInfoList ops = new IHDPatOperationInfoList { new IHDPatOperationInfo { strPatientID = "P1", nVisitID = 1, nOperationNo = 1, strOperationDesc = "New op" } };
            IHDBloodTransfusion blood = new IHDBloodTransfusion { strPatientId = "P1", nVisitId = 1, nPlasma = 2 };
            IHDActIndexInfoList acts = new IHDActIndexInfoList();
            IHDEnumSummarySaveFlag eAll = IHDEnumSummarySaveFlag.PAT_VISIT_INFO | IHDEnumSummarySaveFlag.PAT_DIAGNOSIS | IHDEnumSummarySaveFlag.PAT_DIAG_COMP
                | IHDEnumSummarySaveFlag.PAT_OPER_INFO | IHDEnumSummarySaveFlag.PAT_BLOOD_TRANSFUSION;
            Assert.Equal(0, c.SaveSummary("P1", 1, false, eAll, visit, diags, new IHDPatDiagCompList { Comp("P1", "G", "NEW") }, ops, blood, new IHDActIndexTempList(), ref acts));
            IHDPatDiagnosisList list = new IHDPatDiagnosisList();
            c.GetPatDiagnosis(new IHDPatDiagnosisQry { strPatientID = "P1" }, ref list);
            // The seeded diag_no 5 row is gone, and only the two new diagnoses remain.
            Assert.Equal(new[] { "Pneumonia", "Unknown" }, list.ConvertAll(x => x.strDiagDesc));
            IHDDiagnosisCategoryList cats = new IHDDiagnosisCategoryList();
            c.GetDiagnosticCategory("P1", 1, ref cats);
            // A category is derived from diagnosis_dict. "Pneumonia" matches the dict name for J18
            // and keeps its diagnosis number 1, while "Unknown" has no dict entry and produces
            // none. The old 'X' category is replaced.
            Assert.Equal(new object[] { "J18", 1 }, new object[] { Assert.Single(cats).strDiagnosisCode, cats[0].nDiagnosisNo });
            IHDPatDiagCompList comps = new IHDPatDiagCompList();
            c.GetPatDiagCompList("P1", 1, ref comps);
            Assert.Equal("NEW", Assert.Single(comps).strDiagCorrCode);
            // doctor_in_charge on pat_visit now holds "new".
            Assert.Equal(1, T.Sql("UPDATE pat_visit SET visit_id = 1 WHERE doctor_in_charge = 'new'"));
            Assert.Equal(0, T.Sql("DELETE FROM operation WHERE operation_desc = 'Old'"));
            // Exactly one transfusion row is expected, the new one with plasma 2 and no red_cell
            // value.
            Assert.Equal(1, T.Sql("UPDATE blood_transfusion SET visit_id = 1 WHERE plasma = 2 AND red_cell IS NULL"));
            // Only PAT_DIAG_COMP is set, so the null arguments for the other parts are accepted.
            // The empty comparison list clears the visit's comparisons, and the next Get returns
            // 1.
            Assert.Equal(0, c.SaveSummary("P1", 1, false, IHDEnumSummarySaveFlag.PAT_DIAG_COMP, null, null, new IHDPatDiagCompList(), null, null, new IHDActIndexTempList(), ref acts));
            Assert.Equal(1, c.GetPatDiagCompList("P1", 1, ref comps));
            // PAT_OPER_INFO is set while the operation list is null, so the call faults with a
            // message naming clsListPatOperInfo.
            Assert.Equal("IHDWSException: clsListPatOperInfo不能为null", T.Fault(() => c.SaveSummary("P1", 1, false,
                IHDEnumSummarySaveFlag.PAT_DIAGNOSIS | IHDEnumSummarySaveFlag.PAT_OPER_INFO, null, new IHDPatDiagnosisList(), null, null, null, new IHDActIndexTempList(), ref acts)));
            // The failed call left the two earlier diagnoses in place, even though PAT_DIAGNOSIS
            // came with an empty list.
            Assert.Equal(2, T.Sql("UPDATE diagnosis SET visit_id = 1"));
            // An empty patient id is rejected even with no flags set.
            Assert.Equal("IHDWSException: strPatientID不能为空", T.Fault(() => c.SaveSummary("", 1, false, 0, null, null, null, null, null, null, ref acts)));
        }

        [Fact]
        public void Trail_items_insert_get_and_complete()
        {
            T.Sql("DELETE FROM trail_items");
            IRemindService c = T.Client<IRemindService>(typeof(RemindService));
            IHDTrailItemsList items = new IHDTrailItemsList { new IHDTrailItems { strPatientID = "P1", nVisitId = 1, strItemDepict = "CT" } };
            // items is passed by ref, and the generated lItemID is written back onto the item,
            // which the next line reads.
            Assert.Equal(0, c.InsertTrailItems(ref items));
            long lID = items[0].lItemID.Value;
            IHDTrailItems item = new IHDTrailItems();
            Assert.Equal(0, c.GetTrailItemsInfoByItemID(lID, ref item));
            Assert.Equal("CT", item.strItemDepict);
            Assert.Equal(1, c.GetTrailItemsInfoByItemID(lID + 100, ref item));
            Assert.Equal(0, c.UpdateTrailItem(new IHDTrailItems { lItemID = lID, strDeleteDoctorID = "doc", dtDeleteDateTime = DAY }));
            c.GetTrailItemsInfoByItemID(lID, ref item);
            Assert.Equal("doc", item.strDeleteDoctorID);
            Assert.Equal("CT", item.strItemDepict);
            // An unknown id returns 1, while a missing id is a fault.
            Assert.Equal(1, c.UpdateTrailItem(new IHDTrailItems { lItemID = lID + 100 }));
            Assert.Equal(E + "lItemID", T.Fault(() => c.UpdateTrailItem(new IHDTrailItems())));
            items = new IHDTrailItemsList { new IHDTrailItems() };
            Assert.Equal(E + "strPatientID", T.Fault(() => c.InsertTrailItems(ref items)));
        }

        [Fact]
        public void Trail_items_with_reminds_insert_update_delete()
        {
            T.Sql("DELETE FROM trail_items; DELETE FROM remind");
            IRemindService c = T.Client<IRemindService>(typeof(RemindService));
            IHDTrailItemsList items = new IHDTrailItemsList { new IHDTrailItems { strPatientID = "P1", nVisitId = 1 }, new IHDTrailItems { strPatientID = "P1", nVisitId = 1 } };
            IHDRemindList reminds = new IHDRemindList
            {
                new IHDRemind { strPatientID = "P1", nVisitID = 1, eRemindType = IHDEnumRemindType.ITEM_WAIT_EXAM },
                new IHDRemind { strPatientID = "P1", nVisitID = 1, eRemindType = IHDEnumRemindType.ITEM_WAIT_EXAM }
            };
            // Items and reminds are inserted together and paired by position.
            Assert.Equal(0, c.InsertTrailItemAndRemind(ref items, ref reminds));
            // Each remind's strRemindIndex becomes its paired item's generated id as text.
            Assert.Equal(items[1].lItemID.ToString(), reminds[1].strRemindIndex);
            // The first remind got a generated lRemindID and points at the first item.
            Assert.Equal(1, T.Sql("UPDATE remind SET visit_id = 1 WHERE remind_id = @p0 AND remind_index = @p1", reminds[0].lRemindID, items[0].lItemID.ToString()));
            IHDRemindList one = new IHDRemindList { new IHDRemind { strPatientID = "P1" } };
            // Two items with one remind is rejected as a count mismatch.
            Assert.Equal("IHDWSException: 待查项目与提醒信息记录数不符.", T.Fault(() => c.InsertTrailItemAndRemind(ref items, ref one)));
            IHDTrailItems done = new IHDTrailItems { lItemID = items[0].lItemID, strDeleteDepict = "done" };
            // Updates the item and sets delete flag 1 on the first remind in one call.
            Assert.Equal(0, c.UpdateTrailItemAndRemind(done, new IHDRemindList { new IHDRemind { lRemindID = reminds[0].lRemindID, nDeleteFlag = 1 } }));
            Assert.Equal(1, T.Sql("UPDATE remind SET visit_id = 1 WHERE delete_flag = 1"));
            done.strDeleteDepict = "again";
            Assert.Equal(1, c.UpdateTrailItemAndRemind(done, new IHDRemindList { new IHDRemind { lRemindID = -1, nDeleteFlag = 2 } }));
            Assert.Equal(0, T.Sql("UPDATE trail_items SET visit_id = 1 WHERE delete_depict = 'again'"));
            Assert.Equal(1, c.UpdateTrailItemAndRemind(new IHDTrailItems { lItemID = -1 }, new IHDRemindList()));
            // Selects reminds by patient, visit list and remind index, here the second item's id.
            IHDDeleteRemind del = new IHDDeleteRemind { strPatientID = "P1", nListVisitID = new List<int> { 1 }, strRemindIndex = items[1].lItemID.ToString() };
            Assert.Equal(0, c.DeleteTrailItemAndRemind(new IHDTrailItems { lItemID = items[1].lItemID, strDeleteDepict = "x" }, del));
            // Only the first remind remains after the delete.
            Assert.Equal(1, T.Sql("UPDATE remind SET visit_id = 1"));
            Assert.Equal(1, c.DeleteTrailItemAndRemind(new IHDTrailItems { lItemID = -1 }, del));
            // An empty IHDDeleteRemind faults on its missing patient id.
            Assert.Equal(E + "strPatientID", T.Fault(() => c.DeleteTrailItemAndRemind(new IHDTrailItems { lItemID = items[1].lItemID }, new IHDDeleteRemind())));
        }

        [Fact]
        public void Emr_timeline_by_type_prefix()
        {
            T.Sql("DELETE FROM emr_timeline_dict");
            // Type ids 0102 and 0101 share the "01" prefix, and 02 does not.
            T.Sql("INSERT INTO emr_timeline_dict (emr_type_id, emr_type_name, emr_rec_time_line) VALUES ('0102', 'Daily', 24), ('0101', 'First', 8), ('02', 'Other', 1)");
            IRemindService c = T.Client<IRemindService>(typeof(RemindService));
            IHDTimeLineList list = new IHDTimeLineList();
            Assert.Equal(0, c.GetEMRTimeLine("01", ref list));
            // The matches come back ordered by type id (0101, then 0102), the reverse of insertion
            // order.
            Assert.Equal(new[] { "First", "Daily" }, list.ConvertAll(x => x.strEMRTypeName));
            list = new IHDTimeLineList();
            Assert.Equal(1, c.GetEMRTimeLine("09", ref list));
        }

        [Fact]
        public void Medical_qc_message_completion_updates_its_reminds()
        {
            T.Sql("DELETE FROM medical_qc_msg; DELETE FROM remind");
            // The message starts with status 0 and text "fix".
            T.Sql("INSERT INTO medical_qc_msg (patient_id, visit_id, qc_msg_code, issued_date_time, msg_status, message) VALUES ('P1', 1, 'Q1', @p0, 0, 'fix')", DAY);
            T.Sql("INSERT INTO remind (remind_id, patient_id, visit_id, delete_flag) VALUES (7, 'P1', 1, 0)");
            IRemindService c = T.Client<IRemindService>(typeof(RemindService));
            IHDMedicalQCMSG msg = new IHDMedicalQCMSG { strPatientId = "P1", nVisitId = 1, strQCMSGCode = "Q1", dtIssuedDateTime = DAY };
            // Marks the message done and flags remind 7. The checks that follow expect msg_status
            // 1 with the text unchanged, and delete_flag 1.
            Assert.Equal(0, c.DeleteMedicalQCMSGRemind(msg, new IHDRemindList { new IHDRemind { lRemindID = 7, nDeleteFlag = 1 } }));
            Assert.Equal(1, T.Sql("UPDATE medical_qc_msg SET visit_id = 1 WHERE msg_status = 1 AND message = 'fix'"));
            Assert.Equal(1, T.Sql("UPDATE remind SET visit_id = 1 WHERE delete_flag = 1"));
            // A remind id with no row faults, and the fault text begins with that id (8).
            Assert.Equal("IHDWSException: 8提醒信息不存在", T.Fault(() => c.DeleteMedicalQCMSGRemind(msg, new IHDRemindList { new IHDRemind { lRemindID = 8 } })));
            msg.strQCMSGCode = "Q2";
            // No message has code Q2; only the start of the fault text is fixed, so StartsWith is
            // used.
            Assert.StartsWith("IHDWSException: 更新以下病案质量反馈信息时未发现数据", T.Fault(() => c.DeleteMedicalQCMSGRemind(msg, new IHDRemindList())));
            msg.strQCMSGCode = null;
            Assert.Equal(E + "strQCMSGCode", T.Fault(() => c.DeleteMedicalQCMSGRemind(msg, new IHDRemindList())));
        }

        private static void SeedActs()
        {
            T.Sql("DELETE FROM act_index; DELETE FROM act_index_depict");
            // Six acts for E1/P1 with hospital code 0001: three PAT_STATUS (serials 1 and 2 on
            // visit 1, serial 3 on visit 2), INP_VISIT on visit 1, and OP_VISIT and UNKNOWN
            // without a visit.
            T.Sql("INSERT INTO act_index (serial_no, act_code, act_time, hospital_code, hospital, pat_id, pat_local_id, visit_id) VALUES"
                + " (1, 'PAT_STATUS', '2026-03-01 08:00', '0001', 'Hosp', 'E1', 'P1', 1), (2, 'PAT_STATUS', '2026-03-02 08:00', '0001', 'Hosp', 'E1', 'P1', 1),"
                + " (3, 'PAT_STATUS', '2026-03-03 08:00', '0001', 'Hosp', 'E1', 'P1', 2), (4, 'INP_VISIT', '2026-03-01 07:00', '0001', 'Hosp', 'E1', 'P1', 1),"
                + " (5, 'OP_VISIT', '2026-02-01 10:00', '0001', 'Hosp', 'E1', 'P1', NULL), (6, 'UNKNOWN', '2026-02-02 10:00', '0001', 'Hosp', 'E1', 'P1', NULL)");
            // Depicts are keyed by serial and depict_no. Serial 4's rows are inserted out of order
            // (2, 1, 3, 4) to show that ordering follows depict_no.
            T.Sql("INSERT INTO act_index_depict (serial_no, depict_no, depict) VALUES (1, 1, '病危'), (2, 1, '好转'), (3, 1, '一般'),"
                + " (4, 2, 'x'), (4, 1, 'D1'), (4, 3, 'Medicine'), (4, 4, 'J18'), (5, 1, 'D2'), (5, 2, 'a'), (5, 3, 'Surgery')");
        }

        [Fact]
        public void Integrated_view_conditions_events_and_act_details()
        {
            SeedActs();
            IIntegViewService c = T.Client<IIntegViewService>(typeof(IntegViewService));
            PatientInfo pat = new PatientInfo { PatientID = "E1", OriginalHospitalID = "H1", OriginalPatientID = "P1" };
            PatConditionList conds = new PatConditionList();
            // Visit level with visit "1" returns only serials 1 and 2; serial 3 belongs to visit
            // 2.
            Assert.Equal(0, c.GetPatientConditionList(DisplayLevel.VisitLevel, pat, "1", ref conds));
            Assert.Equal(new long[] { 1, 2 }, conds.ConvertAll(x => x.SerialNo));
            // Serial 1 maps to Critical and serial 2 to END.
            Assert.Equal(new[] { (int)PatientCondition.Critical, (int)PatientCondition.END }, conds.ConvertAll(x => (int)x.Condition));
            PatConditionList none = null;
            // A null result list returns -1.
            Assert.Equal(-1, c.GetPatientConditionList(DisplayLevel.VisitLevel, pat, "1", ref none));
            ActIndexList acts = new ActIndexList();
            Assert.Equal(0, c.SearchActIndex(new ActIndexQry { HospitalCode = "any", PatID = "E1" }, ref acts));
            Assert.Equal(6, acts.Count);
            acts = new ActIndexList();
            // A code filter that matches nothing still returns 0 with an empty list.
            Assert.Equal(0, c.SearchActIndex(new ActIndexQry { HospitalCode = "any", PatID = "E1", ActCodes = new[] { "OPERATION" } }, ref acts));
            Assert.Empty(acts);
            Assert.Equal(-1, c.SearchActIndex(new ActIndexQry { PatID = "E1" }, ref acts));
            EventInfoList events = new EventInfoList();
            // UNKNOWN produces no event. The OP_VISIT act, which has the earlier time, becomes
            // event 1, and INP_VISIT becomes event 2.
            Assert.Equal(0, c.GetEventInfo(new ActIndexQry { HospitalCode = "H1", PatID = "E1", ActCodes = new[] { "INP_VISIT", "OP_VISIT", "UNKNOWN" } }, ref events));
            Assert.Equal(new[] { "门诊", "住院" }, events.ConvertAll(x => x.EventType));
            Assert.Equal(new[] { 1, 2 }, events.ConvertAll(x => x.EventNo));
            // Content is the hospital followed by depicts 1 to 3 in depict_no order (D1, x,
            // Medicine); depict 4 (J18) is left out.
            Assert.Equal(new[] { "Hosp", "D1", "x", "Medicine" }, events[1].ContentList);
            // The index is patient, hospital code, local patient id and visit id.
            Assert.Equal(new[] { "E1", "0001", "P1", "1" }, events[1].IndexList);
            // With no visit, the visit slot is empty and the act's date is appended in yyyy-MM-dd
            // form.
            Assert.Equal(new[] { "E1", "0001", "P1", "", "2026-02-01" }, events[0].IndexList);
            ActDetailList detail = new ActDetailList();
            IntegViewActIndex act = new IntegViewActIndex { ActCode = "SALVIGE", ActTime = DAY, ActEndTime = DAY.AddHours(1), Hospital = "Hosp", HospitalAlias = "H" };
            act.ActDepictList.AddRange(new[] { "a", "b", "c", "d" });
            Assert.Equal(0, c.GetActDetail(act, ref detail));
            // For SALVIGE the detail is the start time, hospital, alias, the first three depicts
            // and then the end time; "d" is dropped. Times use yyyy-MM-dd HH:mm:ss.
            Assert.Equal(new[] { "2026-03-01 09:00:00", "Hosp", "H", "a", "b", "c", "2026-03-01 10:00:00" }, detail);
            act.ActCode = "NOPE";
            // An act code the service does not handle returns -2, while a null act returns -1.
            Assert.Equal(-2, c.GetActDetail(act, ref detail));
            Assert.Equal(-1, c.GetActDetail(null, ref detail));
            Assert.Equal(-1, c.GetPatientInfo("H1", "P1", ref pat));
        }

        [Fact]
        public void Integrated_view_exams_lab_tests_adt_logs_and_initialize()
        {
            T.Sql("DELETE FROM exam_master; DELETE FROM lab_test_master; DELETE FROM adt_log");
            // MR (E2) is inserted before CT (E1).
            T.Sql("INSERT INTO exam_master (exam_no, patient_id, visit_id, exam_class, exam_date_time) VALUES ('E2', 'P1', 2, 'MR', '2026-03-02'), ('E1', 'P1', 1, 'CT', '2026-03-01')");
            T.Sql("INSERT INTO lab_test_master (test_no, patient_id, visit_id, subject, requested_date_time) VALUES ('L1', 'P1', 1, 'Blood', '2026-03-01')");
            T.Sql("INSERT INTO adt_log (patient_id, visit_id, log_date_time, action) VALUES ('P1', 1, '2026-03-02', 70), ('P1', 1, '2026-03-01', 67), ('P2', 1, '2026-03-01', 67)");
            IIntegViewService c = T.Client<IIntegViewService>(typeof(IntegViewService));
            PatientInfo pat = new PatientInfo { PatientID = "E1", OriginalHospitalID = "H9", OriginalPatientID = "P1" };
            ExamInfoList exams = new ExamInfoList();
            Assert.Equal(0, c.GetExamInfoList(pat, null, ref exams));
            // Exams come back with CT first, and HospitalCode is "0001" even though the patient's
            // OriginalHospitalID is H9.
            Assert.Equal(new[] { "CT", "MR" }, exams.ConvertAll(x => x.ExamClass));
            Assert.Equal("0001", exams[0].HospitalCode);
            exams = new ExamInfoList();
            // The visit argument "2" keeps only that visit's exam.
            Assert.Equal(0, c.GetExamInfoList(pat, "2", ref exams));
            Assert.Equal("MR", Assert.Single(exams).ExamClass);
            pat.OriginalHospitalID = null;
            // Without OriginalHospitalID, both the exam and the lab lookups return -1.
            Assert.Equal(-1, c.GetExamInfoList(pat, null, ref exams));
            LabTestInfoList labs = new LabTestInfoList();
            Assert.Equal(-1, c.GetLabTestInfoList(pat, null, ref labs));
            pat.OriginalHospitalID = "H9";
            Assert.Equal(0, c.GetLabTestInfoList(pat, "1", ref labs));
            Assert.Equal("Blood", labs[0].LabTestType);
            ADTLogList logs = new ADTLogList();
            Assert.Equal(0, c.GetADTLogList(new ADTLogQry { PatientID = "P1" }, ref logs));
            // Only P1's two logs return, the row with action 67 as "C" first and the row with 70
            // as "F"; P2's log is excluded.
            Assert.Equal(new[] { "C", "F" }, logs.ConvertAll(x => x.ActionCode));
            logs = new ADTLogList();
            // ActionCodes filters by the letter form of the action.
            Assert.Equal(0, c.GetADTLogList(new ADTLogQry { PatientID = "P1", ActionCodes = new[] { "C" } }, ref logs));
            Assert.Equal("C", Assert.Single(logs).ActionCode);
            Assert.Equal(-1, c.GetADTLogList(null, ref logs));
            Assert.Equal(0, c.Initialize());
        }
    }
    /// <summary>
    /// Uses the same "host" collection, so record tests never run in parallel with the other tests
    /// in it.
    /// </summary>
    [Collection("host")]
    public class RecordServiceTests
    {
        private static readonly DateTime DAY = new DateTime(2026, 3, 1, 9, 0, 0);
        private const string E = "DataDeal.CIHDDBInvalidParamExp: ";

        private static IRecordService Client()
        {
            return T.Client<IRecordService>(typeof(RecordService));
        }

        /// <summary>
        /// P1: visit 1 discharged from D1, visit 2 in hospital; P2 discharged from D2; user U1.
        /// </summary>
        private static void Seed()
        {
            // Clears every table the record tests read, so each test starts from the same seed.
            T.Sql("DELETE FROM pat_master_index; DELETE FROM pat_visit; DELETE FROM pats_in_hospital; DELETE FROM transfer; DELETE FROM diagnosis;"
                + " DELETE FROM diagnostic_category; DELETE FROM mr_on_line; DELETE FROM mr_index; DELETE FROM users; DELETE FROM roles;"
                + " DELETE FROM user_vs_role; DELETE FROM dept_dict; DELETE FROM cancel_submit_mr_rec; DELETE FROM bed_rec; DELETE FROM pats_in_transferring");
            T.Sql("INSERT INTO pat_master_index (patient_id, inp_no, name, sex, date_of_birth) VALUES ('P1', 'I1', 'Zhang', 'M', '1980-01-01'), ('P2', 'I2', 'Li', 'F', '1990-05-05')");
            // Visit 2 of P1 is admitted today with no discharge or discharge department, which
            // makes it the stay that searches treat as current.
            T.Sql("INSERT INTO pat_visit (patient_id, visit_id, admission_date_time, discharge_date_time, dept_discharge_from, doctor_in_charge) VALUES"
                + " ('P1', 1, '2025-01-01', '2025-01-10', 'D1', 'doc1'), ('P2', 1, '2025-02-01', '2025-02-10', 'D2', 'doc2'), ('P1', 2, @p0, NULL, NULL, NULL)", DateTime.Today);
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, dept_code, bed_no, admission_date_time, doctor_in_charge) VALUES ('P1', 2, 'W1', 'D1', 1, @p0, 'doc1')", DateTime.Today.AddHours(1));
            T.Sql("INSERT INTO transfer (patient_id, visit_id, dept_stayed, admission_date_time) VALUES ('P1', 2, 'D1', @p0)", DateTime.Today);
            T.Sql("INSERT INTO diagnosis (patient_id, visit_id, diagnosis_type, diag_no, diag_desc, diag_result) VALUES ('P1', 1, 51, 1, 'Pneumonia', 'Cured')");
            T.Sql("INSERT INTO diagnostic_category (patient_id, visit_id, diagnosis_code) VALUES ('P1', 1, 'J18')");
            T.Sql("INSERT INTO mr_on_line (patient_id, visit_id, mr_online_status, request_doctor_id) VALUES ('P2', 1, 42, '*')");
            T.Sql("INSERT INTO users (user_id, db_user, user_name) VALUES ('U1', 'DOC1', 'Dr One')");
            T.Sql("INSERT INTO roles (role_id, role_name) VALUES (1, 'Doctor'); INSERT INTO user_vs_role (user_id, role_id, dept_code, primary_role) VALUES ('U1', 1, 'D1', true)");
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name) VALUES ('D1', 'Medicine'), ('D2', 'Surgery')");
        }

        /// <summary>
        /// Prepends "UPDATE ", so each check reads as a table, a column set to itself and a filter,
        /// followed by the expected count of matching rows.
        /// </summary>
        private static int Rows(string strSql, params object[] values)
        {
            return T.Sql("UPDATE " + strSql, values);
        }

        [Fact]
        public void Patient_records_search_pages_and_counts()
        {
            Seed();
            IRecordService c = Client();
            int nPageCount = 0;
            IHDPatRecordList list = new IHDPatRecordList();
            // All zero paging arguments return every match: the two discharged visits, with P1
            // listed once, so visit 2 (still in hospital) is not included.
            Assert.Equal(0, c.SearchPatRecord(0, 0, 0, ref nPageCount, new IHDPatRecordQry(), ref list));
            Assert.Equal(new[] { "P1", "P2" }, list.ConvertAll(x => x.strPatientID));
            Assert.Equal("Pneumonia", list[0].strDiagnosisDesc);
            // 45 is the whole number of years from the seeded birth to that visit, not to today.
            Assert.Equal(45, list[0].nAge);
            list = new IHDPatRecordList();
            // With arguments 2, 1, 2 only P2 comes back and nPageCount is 2, which fits two
            // records shown one per page.
            Assert.Equal(0, c.SearchPatRecord(2, 1, 2, ref nPageCount, new IHDPatRecordQry(), ref list));
            Assert.Equal("P2", Assert.Single(list).strPatientID);
            Assert.Equal(2, nPageCount);
            list = new IHDPatRecordList();
            // The J18 filter matches through P1's diagnostic_category row.
            c.SearchPatRecord(0, 0, 0, ref nPageCount, new IHDPatRecordQry { strListDiagnosisCode = new List<string> { "J18" } }, ref list);
            Assert.Equal("P1", Assert.Single(list).strPatientID);
            int nCount = -1;
            Assert.Equal(0, c.SearchPatRecordCount(new IHDPatRecordQry { strListSex = new List<string> { "F" } }, ref nCount));
            Assert.Equal(1, nCount);
            // No discharged patient is 50 or older, so the count is set to 0 and the call returns
            // 1.
            Assert.Equal(1, c.SearchPatRecordCount(new IHDPatRecordQry { nDischargeAgeStart = 50 }, ref nCount));
            Assert.Equal(0, nCount);
            Assert.Equal(E + "clsPatRecQry", T.Fault(() => c.SearchPatRecordCount(null, ref nCount)));
        }

        [Fact]
        public void Online_records_create_status_move_out_delete_and_study_cases()
        {
            Seed();
            IRecordService c = Client();
            IHDMROnLine rec = new IHDMROnLine { strPatientID = "P1", nVisitID = 1, eStatus = IHDEnumMROnLineStatus.ARCHIVED, strRequestDoctorID = "doc1", dtRequestDateTime = DAY };
            // Creates the online record that the status and study-case searches below read.
            Assert.Equal(0, c.CreateStudyRecordList(new IHDMROnLineList { rec }));
            IHDMROnLineList list = new IHDMROnLineList();
            Assert.Equal(0, c.GetMROnLineStatus(new IHDMROnLineQry { strRequestDoctorId = "doc1" }, ref list));
            Assert.Single(list);
            IHDStudyCaseInfoList cases = new IHDStudyCaseInfoList();
            // The study case takes its diagnosis description from P1's visit-1 diagnosis row.
            Assert.Equal(0, c.GetAllStudyCaseInfo("doc1", "1", ref cases));
            Assert.Equal("Pneumonia", Assert.Single(cases).strDiagnosisDesc);
            Assert.Equal(0, c.MovePatRecordOut(new IHDMROnLine { strPatientID = "P1", nVisitID = 1 }));
            list = new IHDMROnLineList();
            c.GetMROnLineStatus(new IHDMROnLineQry { strPatientId = "P1" }, ref list);
            Assert.Equal("*", Assert.Single(list).strRequestDoctorID);
            Assert.Equal(1, c.MovePatRecordOut(new IHDMROnLine { strPatientID = "P9", nVisitID = 1 }));
            // The delete matches requester '*', and afterwards P1 has no online row.
            Assert.Equal(0, c.DeleteMROnLine("P1", 1, "*"));
            Assert.Equal(1, c.GetMROnLineStatus(new IHDMROnLineQry { strPatientId = "P1" }, ref list));
            // The same record can be inserted again once the old row is gone.
            Assert.Equal(0, c.InsertMROnLine(new IHDMROnLineList { rec }));
            Assert.Equal(E + "nVisitID", T.Fault(() => c.InsertMROnLine(new IHDMROnLineList { new IHDMROnLine { strPatientID = "P1" } })));
        }

        [Fact]
        public void Moving_a_record_in_and_creating_one_update_the_inpatient()
        {
            Seed();
            // Gives visit 2 an online row with requester '*' so that it can be moved in.
            T.Sql("INSERT INTO mr_on_line (patient_id, visit_id, mr_online_status, request_doctor_id) VALUES ('P1', 2, 42, '*')");
            IRecordService c = Client();
            IHDMROnLine rec = new IHDMROnLine { strPatientID = "P1", nVisitID = 2 };
            // "DOC1" is looked up in users by db_user. pats_in_hospital gets that user's name as
            // doctor in charge, and the online row's requester becomes DOC1.
            Assert.Equal(0, c.MovePatRecordIn(rec, "DOC1", "D9"));
            Assert.Equal(1, Rows("pats_in_hospital SET visit_id = 2 WHERE doctor_in_charge = 'Dr One'"));
            Assert.Equal(1, Rows("mr_on_line SET visit_id = 2 WHERE request_doctor_id = 'DOC1'"));
            // An unknown user faults, and the fault text begins with the user id.
            Assert.Equal("IHDWSException: NOPE不存在于Users表", T.Fault(() => c.MovePatRecordIn(rec, "NOPE", "D9")));
            // Visit 3 has no online row, so nothing moves and the call returns 1.
            Assert.Equal(1, c.MovePatRecordIn(new IHDMROnLine { strPatientID = "P1", nVisitID = 3 }, "DOC1", "D9"));
            T.Sql("DELETE FROM mr_on_line");
            IHDMRIndex index = new IHDMRIndex { strPatientID = "P1", nVistiID = 2, eMRStatus = IHDEnumMRStatus.Closed };
            // Unlike moving in, the doctor id is stored as given ("doc9") in both pats_in_hospital
            // and transfer, and transfer also gets department D9.
            Assert.Equal(0, c.CreatePatRecord(rec, index, "doc9", "D9"));
            Assert.Equal(1, Rows("pats_in_hospital SET visit_id = 2 WHERE doctor_in_charge = 'doc9'"));
            Assert.Equal(1, Rows("transfer SET visit_id = 2 WHERE doctor_in_charge = 'doc9' AND doctor_dept = 'D9'"));
            IHDEnumMRIndexStatus? eStatus = null;
            Assert.Equal(0, c.GetMRIndexStatus("P1", 2, ref eStatus));
            Assert.Equal(1, c.GetMRIndexStatus("P1", 5, ref eStatus));
            // The new mr_index row carries mr_status 67.
            Assert.Equal(1, Rows("mr_index SET visti_id = 2 WHERE mr_status = 67"));
            // Gives the transfer row a discharge time before the next create.
            T.Sql("DELETE FROM mr_on_line; DELETE FROM mr_index; UPDATE transfer SET discharge_date_time = now()");
            // With the transfer discharged the create returns 1, and neither mr_index nor
            // pats_in_hospital is written.
            Assert.Equal(1, c.CreatePatRecord(rec, index, "doc8", "D8"));
            Assert.Equal(0, Rows("mr_index SET visti_id = 2"));
            Assert.Equal(0, Rows("pats_in_hospital SET visit_id = 2 WHERE doctor_in_charge = 'doc8'"));
        }

        [Fact]
        public void Record_lists_new_transferring_in_hospital_discharged_and_study()
        {
            Seed();
            // Adds a status-49 online row for P1 visit 1 requested by doc1, which the study search
            // finds.
            T.Sql("INSERT INTO mr_on_line (patient_id, visit_id, mr_online_status, request_doctor_id) VALUES ('P1', 1, 49, 'doc1')");
            IRecordService c = Client();
            IHDInPatBasicInfoList news = new IHDInPatBasicInfoList();
            // Only P1 was admitted into D1 today, through visit 2.
            Assert.Equal(0, c.GetNewInPats(new IHDNewInPatsQry { strListDeptCode = new List<string> { "D1" } }, ref news));
            Assert.Equal("Zhang", Assert.Single(news).strName);
            IHDMRInfoList mrs = new IHDMRInfoList();
            Assert.Equal(0, c.GetTransferringMR(new IHDTransferringMRQry(), ref mrs));
            Assert.Equal("P2", Assert.Single(mrs).clsBasicMRInfo.strPatientID);
            mrs = new IHDMRInfoList();
            Assert.Equal(0, c.GetInHospitalPatMR(new IHDInHospitalMRQry { strListDeptCode = new List<string> { "D1" } }, ref mrs));
            Assert.Equal(2, Assert.Single(mrs).clsBasicMRInfo.nVisitID);
            IHDDischargedMRlist dis = new IHDDischargedMRlist();
            Assert.Equal(0, c.GetDischargedPatMR("doc1", ref dis));
            Assert.Equal("D1", Assert.Single(dis).strDeptDischargeFrom);
            IHDUnArrangedInHospitalPatMRList un = new IHDUnArrangedInHospitalPatMRList();
            // The unarranged list for doc1 returns 1.
            Assert.Equal(1, c.GetUnArrangedInHospitalPatMR("doc1", ref un));
            IHDBasicMRInfoList basics = new IHDBasicMRInfoList();
            Assert.Equal(0, c.GetStudyMR(new IHDStudyMRQry { strRequestDoctorId = "doc1" }, ref basics));
            Assert.Equal("P1", Assert.Single(basics).strPatientID);
            basics = new IHDBasicMRInfoList();
            // With departments D1 and D2 and a null second argument, both discharged patients are
            // returned.
            Assert.Equal(0, c.GetOutPatient(new List<string> { "D1", "D2" }, null, ref basics));
            Assert.Equal(new[] { "P1", "P2" }, basics.ConvertAll(x => x.strPatientID));
        }

        [Fact]
        public void Submitting_and_cancelling_records_with_searches_and_counts()
        {
            Seed();
            // P1 visit 1 has an mr_index row with status 79 and an online row requested by DOC1.
            T.Sql("INSERT INTO mr_index (patient_id, visti_id, mr_status) VALUES ('P1', 1, 79); INSERT INTO mr_on_line (patient_id, visit_id, request_doctor_id) VALUES ('P1', 1, 'DOC1')");
            IRecordService c = Client();
            // Submitting removes P1's online row, so the no-op UPDATE finds 0 rows.
            Assert.Equal(0, c.SubmitRecord("P1", 1, "DOC1"));
            Assert.Equal(0, Rows("mr_on_line SET visit_id = 1 WHERE patient_id = 'P1'"));
            IHDSubmitRecordList subs = new IHDSubmitRecordList();
            Assert.Equal(0, c.SearchSubmitRecord(new IHDSubmitRecordQry { strInPNo = "I1" }, ref subs));
            // The submitting doctor's name is resolved from users through DOC1.
            Assert.Equal("Dr One", Assert.Single(subs).strSubmitDoctorName);
            int nCount = 0;
            Assert.Equal(0, c.SearchSubmitRecordCount(new IHDSubmitRecordQry(), ref nCount));
            Assert.Equal(1, nCount);
            // Submitting P2 returns 1.
            Assert.Equal(1, c.SubmitRecord("P2", 1, "DOC1"));
            // Without a strUserID message header, the cancel faults.
            Assert.Equal(E + "strUserID", T.Fault(() => c.CancelSubmitRecord("P1", 1, "DOC1", DAY)));
            IRecordService h = Client();
            // OperationContextScope makes h's channel the current context, so the strUserID header
            // added inside the block is sent with both calls in it.
            using (new OperationContextScope((IContextChannel)h))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("strUserID", TALLEREN.ActCommon.MessageHeader.NAMESPACE, "U1"));
                Assert.Equal(0, h.CancelSubmitRecord("P1", 1, "DOC1", DAY));
                Assert.Equal(0, h.CancelSubmitRecord("P2", 1, null, DAY));
            }
            // After both cancels no submitted record is left, so the count call returns 1.
            Assert.Equal(1, c.SearchSubmitRecordCount(new IHDSubmitRecordQry(), ref nCount));
            IHDMROnLineList list = new IHDMROnLineList();
            c.GetMROnLineStatus(new IHDMROnLineQry { strPatientId = "P1" }, ref list);
            // The cancelled P1 record is back online with status Temporary.
            Assert.Equal(IHDEnumMROnLineStatus.Temporary, Assert.Single(list).eStatus);
            // Two mr_index rows now carry status 79, one more than the seed.
            Assert.Equal(2, Rows("mr_index SET visti_id = 1 WHERE mr_status = 79"));
            IHDCancelSubmitMrRecList recs = new IHDCancelSubmitMrRecList();
            Assert.Equal(0, c.SearchCancelSubmitMrRec(new IHDCancelSubmitMrRecQry { strSubmitDeptCode = "D1" }, ref recs));
            IHDCancelSubmitMrRec r = Assert.Single(recs);
            // Patient name, inpatient number, department name and both doctor names are resolved
            // from their dictionary tables.
            Assert.Equal(new[] { "Zhang", "I1", "Medicine", "Dr One", "Dr One" }, new[] { r.strPatientName, r.strInpNo, r.strSubmitDept, r.strSubmitDoctor, r.strOperator });
            recs = new IHDCancelSubmitMrRecList();
            c.SearchCancelSubmitMrRec(new IHDCancelSubmitMrRecQry(), ref recs);
            // Both cancels are recorded, and the P2 cancel has no submitting doctor.
            Assert.Equal(new[] { "DOC1", null }, recs.ConvertAll(x => x.strSubmitDoctorId));
        }

        [Fact]
        public void Qc_messages_record_info_file_index_infect_reports_and_dept_costs()
        {
            Seed();
            T.Sql("DELETE FROM medical_qc_msg; DELETE FROM remind; DELETE FROM mr_file_index; DELETE FROM infect_diag_rep_info; DELETE FROM inp_bill_detail");
            T.Sql("INSERT INTO medical_qc_msg (patient_id, visit_id, qc_msg_code, msg_status, message) VALUES ('P1', 2, 'Q1', 0, 'fix'), ('P2', 1, 'Q2', 0, 'x')");
            T.Sql("INSERT INTO remind (remind_id, patient_id, visit_id, remind_type) VALUES (1, 'P1', 2, 4), (2, 'P1', 2, 1)");
            T.Sql("INSERT INTO mr_index (patient_id, visti_id, mr_status) VALUES ('P1', 1, 67)");
            // Two files for a ten-digit patient id: an FTP row with host, port and credentials,
            // and a CD row with only a file name.
            T.Sql("INSERT INTO mr_file_index (patient_id, visit_id, file_no, topic, media_type, host_name, port, user_name, user_pwd, file_name) VALUES"
                + " ('1234567812', 1, 1, 'Admission', 'FTP', 'h', '21', 'u', 'p', '/f1'), ('1234567812', 1, 2, 'Note', 'CD', NULL, NULL, NULL, NULL, 'f2')");
            T.Sql("INSERT INTO inp_bill_detail (patient_id, item_no, item_name, charges, billing_date_time, ordered_by, operator_no) VALUES ('P1', 1, 'CT', 100, @p0, 'D1', 'U1'), ('P2', 1, 'X', 5, @p0, 'D2', NULL)", DAY);
            IRecordService c = Client();
            IHDMedicalQCMSGExpList msgs = new IHDMedicalQCMSGExpList();
            // P1's message is joined with the patient name and the bed number from
            // pats_in_hospital; P2's message is not included.
            Assert.Equal(0, c.GetMedicalQCMSG(new IHDPatientQryList { new LANNEVELPatientQry { strPatientID = "P1" } }, ref msgs));
            Assert.Equal(new object[] { "fix", "Zhang", 1 }, new object[] { Assert.Single(msgs).strMessage, msgs[0].strName, msgs[0].nBedNo });
            // An empty query list returns 1 and also empties the list that held the previous
            // result.
            Assert.Equal(1, c.GetMedicalQCMSG(new IHDPatientQryList(), ref msgs));
            Assert.Empty(msgs);
            IHDMedicalQCMSG msg = new IHDMedicalQCMSG { strPatientId = "P2", nVisitId = 1, strQCMSGCode = "Q2" };
            // Sets msg_status to 1 on P2's message; visit 7 then matches nothing.
            Assert.Equal(0, c.UpdateMedicalQCMSG(msg));
            Assert.Equal(1, Rows("medical_qc_msg SET visit_id = 1 WHERE msg_status = 1"));
            msg.nVisitId = 7;
            Assert.Equal(1, c.UpdateMedicalQCMSG(msg));
            IHDDeleteRemind del = new IHDDeleteRemind { strPatientID = "P1", eListRemindType = new List<IHDEnumRemindType> { IHDEnumRemindType.MR_FEED_BACK } };
            // Confirms P1's Q1 message and deletes P1's MR_FEED_BACK reminds, leaving one of the
            // two seeded reminds.
            Assert.Equal(0, c.ConfirmMedicalQCMSG(new IHDMedicalQCMSG { strPatientId = "P1", nVisitId = 2, strQCMSGCode = "Q1" }, del));
            Assert.Equal(1, Rows("remind SET visit_id = 2"));
            Assert.StartsWith("IHDWSException: 更新以下病案质量反馈信息时未发现数据", T.Fault(() => c.ConfirmMedicalQCMSG(msg, del)));
            IHDPatientAndMRInfoList infos = new IHDPatientAndMRInfoList();
            Assert.Equal(0, c.GetPatMRInfo(new IHDPatientAndVisitIdList { new IHDPatientAndVisitId { strPatientId = "P1", nVisitId = 2 }, new IHDPatientAndVisitId { strPatientId = "P1", nVisitId = 1 } }, ref infos));
            // Results follow request order: visit 2 is in hospital with no mr_index status, and
            // visit 1 is not in hospital and reads CLOSED from its mr_index row.
            Assert.Equal(new bool?[] { true, false }, infos.ConvertAll(x => x.bInhosptail));
            Assert.Equal(new IHDEnumMRIndexStatus?[] { null, IHDEnumMRIndexStatus.CLOSED }, infos.ConvertAll(x => x.eMRStatus));
            // A missing visit id faults on info.nVisitId.
            Assert.Equal(E + "info.nVisitId", T.Fault(() => c.GetPatMRInfo(new IHDPatientAndVisitIdList { new IHDPatientAndVisitId { strPatientId = "P1" } }, ref infos)));
            IHDMrFileIndexList files = new IHDMrFileIndexList();
            Assert.Equal(0, c.GetMrFileIndexInfo(new IHDMrFileIndexQry { strPatientId = "1234567812" }, ref files));
            // For the FTP row, the path is built from user, password, host and port, then "12" and
            // "12345678" taken from the id 1234567812, then f1 with ".doc". The CD row yields
            // "/f2" from f2.
            Assert.Equal(new[] { "ftp://u:p@h:21/mrfiles/mr/12/12345678/f1.doc", "/f2" }, files.ConvertAll(x => x.strAbsolutePath));
            Assert.Equal(1, c.GetMrFileIndexInfo(new IHDMrFileIndexQry { strPatientId = "P9" }, ref files));
            IHDInfectDiagRepInfo rep = new IHDInfectDiagRepInfo { strReportNo = "R1", strPatientID = "P1", nVisitId = 1, strInfectName = "TB" };
            // Insert and update match on report number, and the Get shows the update replaced the
            // infection name.
            Assert.Equal(0, c.InsertInfectDiagRepInfo(rep));
            rep.strInfectName = "Flu";
            Assert.Equal(0, c.UpdateInfectDiagRepInfo(rep));
            IHDInfectDiagRepInfoList reps = new IHDInfectDiagRepInfoList();
            Assert.Equal(0, c.GetInfectDiagRepInfo("P1", 1, ref reps));
            Assert.Equal("Flu", Assert.Single(reps).strInfectName);
            rep.strReportNo = null;
            Assert.Equal(E + "strReportNo", T.Fault(() => c.InsertInfectDiagRepInfo(rep)));
            IHDDeptCostsList costs = new IHDDeptCostsList();
            // Costs for D1 carry the item and charges, the operator's user name through U1, and
            // the patient's inpatient number.
            Assert.Equal(0, c.GetDeptCosts(new IHDDeptCostsQry { strOrderedBy = "D1" }, ref costs));
            Assert.Equal(new object[] { "CT", 100.0, "Dr One", "I1" }, new object[] { Assert.Single(costs).strItemName, costs[0].dCharges, costs[0].strUserName, costs[0].strInpNo });
        }
    }
}
