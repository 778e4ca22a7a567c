using System;
using System.Collections.Generic;
using TALLEREN.DataModel;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;

namespace TALLEREN.Tests
{
    [Collection("host")]
    public class RecordTests
    {
        private static readonly DateTime DAY = new DateTime(2026, 3, 1, 9, 0, 0);

        private static IHDPatDiagnosis Diag(string strPatientID, int nVisitID, IHDEnumDiagnosisType eType, int nNo, string strDesc)
        {
            return new IHDPatDiagnosis { strPatientID = strPatientID, nVisitID = nVisitID, eDiagnosisType = eType, nDiagNo = nNo, strDiagDesc = strDesc };
        }

        private static IHDPatDiagComp Comp(string strPatientID, string strGroup, string strCorr)
        {
            return new IHDPatDiagComp { strPatientID = strPatientID, nVisitID = 1, strDiagCompGroupCode = strGroup, strDiagCorrCode = strCorr };
        }

        [Fact]
        public void Diagnosis_categories_insert_get_delete()
        {
            T.Sql("DELETE FROM diagnostic_category");
            IDiagInfoService c = T.Client<IDiagInfoService>(typeof(DiagInfoService));
            IHDDiagnosisCategory cat = new IHDDiagnosisCategory { strPatientID = "P1", nVisitID = 1, eDiagnosisType = IHDEnumDiagnosisType.ADMISSION_DIAGNOSIS, nDiagnosisNo = 1, strDiagnosisCode = "J18" };
            Assert.Equal(0, c.InsertDiagnosisCategory(cat));
            cat.nDiagnosisNo = 2;
            cat.strDiagnosisCode = "R50";
            Assert.Equal(0, c.InsertDiagnosisCategory(cat));
            IHDDiagnosisCategoryList list = new IHDDiagnosisCategoryList();
            Assert.Equal(0, c.GetDiagnosticCategory("P1", 1, ref list));
            Assert.Equal(new[] { "J18", "R50" }, list.ConvertAll(x => x.strDiagnosisCode));
            Assert.Equal(IHDEnumDiagnosisType.ADMISSION_DIAGNOSIS, list[0].eDiagnosisType);
            Assert.Equal(0, c.DeleteDiagnosisCategory(cat));
            list = new IHDDiagnosisCategoryList();
            Assert.Equal(0, c.GetDiagnosticCategory("P1", 1, ref list));
            Assert.Equal("J18", Assert.Single(list).strDiagnosisCode);
            Assert.Equal(0, c.DeleteDiagnosisCategory(new IHDDiagnosisCategory { strPatientID = "P1", nVisitID = 1 }));
            Assert.Equal(1, c.GetDiagnosticCategory("P1", 1, ref list));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strPatientID", T.Fault(() => c.InsertDiagnosisCategory(new IHDDiagnosisCategory { nVisitID = 1 })));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strPatID", T.Fault(() => c.GetDiagnosticCategory(null, 1, ref list)));
        }

        [Fact]
        public void Patient_diagnoses_insert_get_multi_update_delete()
        {
            T.Sql("DELETE FROM diagnosis; DELETE FROM pat_visit");
            IDiagInfoService c = T.Client<IDiagInfoService>(typeof(DiagInfoService));
            IHDPatDiagnosisList ins = new IHDPatDiagnosisList
            {
                Diag("P1", 1, IHDEnumDiagnosisType.ADMISSION_DIAGNOSIS, 1, "Fever"),
                Diag("P1", 1, IHDEnumDiagnosisType.ADMISSION_DIAGNOSIS, 2, "Cough"),
                Diag("P2", 1, IHDEnumDiagnosisType.CLINIC_DIAGNOSIS, 1, "Cold")
            };
            Assert.Equal(0, c.InsertPatDiagnosisList(ins));
            IHDPatDiagnosisList list = new IHDPatDiagnosisList();
            Assert.Equal(0, c.GetPatDiagnosis(new IHDPatDiagnosisQry { strPatientID = "P1", nVisitID = 1 }, ref list));
            Assert.Equal(new[] { "Fever", "Cough" }, list.ConvertAll(x => x.strDiagDesc));

            // Several queries: rows are appended to what the caller's list holds; one query finding rows is enough for 0.
            IHDPatDiagnosisQryList qs = new IHDPatDiagnosisQryList { new IHDPatDiagnosisQry { strPatientID = "P9" }, new IHDPatDiagnosisQry { strPatientID = "P2" } };
            list = new IHDPatDiagnosisList { Diag("X", 0, IHDEnumDiagnosisType.CLINIC_DIAGNOSIS, 0, "kept") };
            Assert.Equal(0, c.GetMultiPatDiagnosis(qs, ref list));
            Assert.Equal(new[] { "kept", "Cold" }, list.ConvertAll(x => x.strDiagDesc));
            qs.RemoveAt(1);
            Assert.Equal(1, c.GetMultiPatDiagnosis(qs, ref list));

            IHDPatDiagnosis upd = Diag("P1", 1, IHDEnumDiagnosisType.ADMISSION_DIAGNOSIS, 2, "Bronchitis");
            Assert.Equal(0, c.UpdatePatDiagnosis(upd));
            upd.nDiagNo = 9;
            Assert.Equal(1, c.UpdatePatDiagnosis(upd));
            upd.nDiagNo = null;
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: nDiagNo", T.Fault(() => c.UpdatePatDiagnosis(upd)));
            list = new IHDPatDiagnosisList();
            c.GetPatDiagnosis(new IHDPatDiagnosisQry { strPatientID = "P1", nDiagnosisNo = 2 }, ref list);
            Assert.Equal("Bronchitis", Assert.Single(list).strDiagDesc);

            Assert.Equal(0, c.DeletePatDiagnosis(Diag("P1", 1, IHDEnumDiagnosisType.ADMISSION_DIAGNOSIS, 1, null)));
            list = new IHDPatDiagnosisList();
            c.GetPatDiagnosis(new IHDPatDiagnosisQry { strPatientID = "P1" }, ref list);
            Assert.Equal("Bronchitis", Assert.Single(list).strDiagDesc);
            Assert.Equal(0, c.DeletePatDiagnosis(new IHDPatDiagnosis { strPatientID = "P1", nVisitID = 1 }));
            Assert.Equal(1, c.GetPatDiagnosis(new IHDPatDiagnosisQry { strPatientID = "P1" }, ref list));

            // A failing item rolls back the items inserted before it.
            ins = new IHDPatDiagnosisList { Diag("P3", 1, IHDEnumDiagnosisType.CLINIC_DIAGNOSIS, 1, "A"), new IHDPatDiagnosis { nVisitID = 1 } };
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strPatientID", T.Fault(() => c.InsertPatDiagnosisList(ins)));
            Assert.Equal(1, c.GetPatDiagnosis(new IHDPatDiagnosisQry { strPatientID = "P3" }, ref list));
        }

        [Fact]
        public void Diagnosis_comparisons_insert_get_delete()
        {
            T.Sql("DELETE FROM diag_comparing");
            IDiagInfoService c = T.Client<IDiagInfoService>(typeof(DiagInfoService));
            Assert.Equal(0, c.InsertPatDiagComparing(new IHDPatDiagCompList { Comp("P1", "G1", "C2"), Comp("P1", "G1", "C1"), Comp("P2", "G2", "C1") }));
            IHDPatDiagCompList list = new IHDPatDiagCompList();
            Assert.Equal(0, c.GetPatDiagCompList("P1", 1, ref list));
            Assert.Equal(new[] { "C1", "C2" }, list.ConvertAll(x => x.strDiagCorrCode));
            Assert.Equal(0, c.DeletePatDiagComp("P1", 1));
            list = new IHDPatDiagCompList();
            Assert.Equal(1, c.GetPatDiagCompList("P1", 1, ref list));
            Assert.Empty(list);
            Assert.Equal(0, c.GetPatDiagCompList("P2", 1, ref list));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strPatID", T.Fault(() => c.GetPatDiagCompList("", 1, ref list)));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: nVisitID", T.Fault(() => c.InsertPatDiagComparing(new IHDPatDiagCompList { new IHDPatDiagComp { strPatientID = "P1" } })));
        }

        [Fact]
        public void Save_summary_replaces_the_visit_parts_named_by_the_flags()
        {
            T.Sql("DELETE FROM diagnosis; DELETE FROM diagnostic_category; DELETE FROM diag_comparing; DELETE FROM operation;"
                + " DELETE FROM blood_transfusion; DELETE FROM pat_visit; DELETE FROM diagnosis_dict");
            T.Sql("INSERT INTO pat_visit (patient_id, visit_id, doctor_in_charge) VALUES ('P1', 1, 'old')");
            T.Sql("INSERT INTO diagnosis_dict (diagnosis_code, diagnosis_name) VALUES ('J18', 'Pneumonia')");
            T.Sql("INSERT INTO diagnosis (patient_id, visit_id, diagnosis_type, diag_no, diag_desc) VALUES ('P1', 1, 50, 5, 'Old')");
            T.Sql("INSERT INTO diagnostic_category (patient_id, visit_id, diagnosis_no, diagnosis_code) VALUES ('P1', 1, 5, 'X')");
            T.Sql("INSERT INTO diag_comparing (patient_id, visit_id, diag_corr_code) VALUES ('P1', 1, 'OLD')");
            T.Sql("INSERT INTO operation (patient_id, visit_id, operation_no, operation_desc) VALUES ('P1', 1, 1, 'Old op')");
            T.Sql("INSERT INTO blood_transfusion (patient_id, visit_id, red_cell) VALUES ('P1', 1, 1)");
            IDiagInfoService c = T.Client<IDiagInfoService>(typeof(DiagInfoService));
            IHDPatVisitInfo visit = new IHDPatVisitInfo { strPatientID = "P1", nVisitID = 1, strDoctorInCharge = "new" };
            IHDPatDiagnosisList diags = new IHDPatDiagnosisList
            {
                Diag("P1", 1, IHDEnumDiagnosisType.ADMISSION_DIAGNOSIS, 1, "Pneumonia"), Diag("P1", 1, IHDEnumDiagnosisType.ADMISSION_DIAGNOSIS, 2, "Unknown")
            };
            IHDPatOperationInfoList ops = new IHDPatOperationInfoList { new IHDPatOperationInfo { strPatientID = "P1", nVisitID = 1, nOperationNo = 1, strOperationDesc = "New op" } };
            IHDBloodTransfusion blood = new IHDBloodTransfusion { strPatientId = "P1", nVisitId = 1, nPlasma = 2 };
            IHDActIndexInfoList acts = new IHDActIndexInfoList();
            IHDEnumSummarySaveFlag eAll = IHDEnumSummarySaveFlag.PAT_VISIT_INFO | IHDEnumSummarySaveFlag.PAT_DIAGNOSIS | IHDEnumSummarySaveFlag.PAT_DIAG_COMP
                | IHDEnumSummarySaveFlag.PAT_OPER_INFO | IHDEnumSummarySaveFlag.PAT_BLOOD_TRANSFUSION;
            Assert.Equal(0, c.SaveSummary("P1", 1, false, eAll, visit, diags, new IHDPatDiagCompList { Comp("P1", "G", "NEW") }, ops, blood, new IHDActIndexTempList(), ref acts));

            IHDPatDiagnosisList list = new IHDPatDiagnosisList();
            c.GetPatDiagnosis(new IHDPatDiagnosisQry { strPatientID = "P1" }, ref list);
            Assert.Equal(new[] { "Pneumonia", "Unknown" }, list.ConvertAll(x => x.strDiagDesc));
            IHDDiagnosisCategoryList cats = new IHDDiagnosisCategoryList();
            c.GetDiagnosticCategory("P1", 1, ref cats);
            IHDDiagnosisCategory cat = Assert.Single(cats);
            Assert.Equal("J18", cat.strDiagnosisCode);
            Assert.Equal(1, cat.nDiagnosisNo);
            IHDPatDiagCompList comps = new IHDPatDiagCompList();
            c.GetPatDiagCompList("P1", 1, ref comps);
            Assert.Equal("NEW", Assert.Single(comps).strDiagCorrCode);
            Assert.Equal(1, T.Sql("UPDATE pat_visit SET visit_id = 1 WHERE doctor_in_charge = 'new'"));
            Assert.Equal(1, T.Sql("UPDATE operation SET visit_id = 1 WHERE operation_desc = 'New op'"));
            Assert.Equal(1, T.Sql("UPDATE blood_transfusion SET visit_id = 1 WHERE plasma = 2 AND red_cell IS NULL"));
            Assert.Equal(1, T.Sql("UPDATE operation SET visit_id = 1"));

            // Flags not given leave their parts alone; a flag with a null argument rolls the whole save back.
            Assert.Equal(0, c.SaveSummary("P1", 1, false, IHDEnumSummarySaveFlag.PAT_DIAG_COMP, null, null, new IHDPatDiagCompList(), null, null, new IHDActIndexTempList(), ref acts));
            Assert.Equal(1, c.GetPatDiagCompList("P1", 1, ref comps));
            Assert.Equal("IHDWSException: clsListPatOperInfo不能为null", T.Fault(() => c.SaveSummary("P1", 1, false,
                IHDEnumSummarySaveFlag.PAT_DIAGNOSIS | IHDEnumSummarySaveFlag.PAT_OPER_INFO, null, new IHDPatDiagnosisList(), null, null, null, new IHDActIndexTempList(), ref acts)));
            Assert.Equal(2, T.Sql("UPDATE diagnosis SET visit_id = 1"));
            Assert.Equal("IHDWSException: strPatientID不能为空", T.Fault(() => c.SaveSummary("", 1, false, 0, null, null, null, null, null, null, ref acts)));
        }

        [Fact]
        public void Trail_items_insert_get_and_complete()
        {
            T.Sql("DELETE FROM trail_items");
            IRemindService c = T.Client<IRemindService>(typeof(RemindService));
            IHDTrailItemsList items = new IHDTrailItemsList { new IHDTrailItems { strPatientID = "P1", nVisitId = 1, strItemDepict = "CT" } };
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
            Assert.Equal(1, c.UpdateTrailItem(new IHDTrailItems { lItemID = lID + 100 }));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: lItemID", T.Fault(() => c.UpdateTrailItem(new IHDTrailItems())));
            items = new IHDTrailItemsList { new IHDTrailItems() };
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strPatientID", T.Fault(() => c.InsertTrailItems(ref items)));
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
            Assert.Equal(0, c.InsertTrailItemAndRemind(ref items, ref reminds));
            Assert.Equal(items[1].lItemID.ToString(), reminds[1].strRemindIndex);
            Assert.Equal(1, T.Sql("UPDATE remind SET visit_id = 1 WHERE remind_id = @p0 AND remind_index = @p1", reminds[0].lRemindID, items[0].lItemID.ToString()));
            IHDRemindList one = new IHDRemindList { new IHDRemind { strPatientID = "P1" } };
            Assert.Equal("IHDWSException: 待查项目与提醒信息记录数不符.", T.Fault(() => c.InsertTrailItemAndRemind(ref items, ref one)));

            // Update: the item first, then each remind; a remind that matches nothing rolls all back.
            IHDTrailItems done = new IHDTrailItems { lItemID = items[0].lItemID, strDeleteDepict = "done" };
            Assert.Equal(0, c.UpdateTrailItemAndRemind(done, new IHDRemindList { new IHDRemind { lRemindID = reminds[0].lRemindID, nDeleteFlag = 1 } }));
            Assert.Equal(1, T.Sql("UPDATE remind SET visit_id = 1 WHERE delete_flag = 1"));
            done.strDeleteDepict = "again";
            Assert.Equal(1, c.UpdateTrailItemAndRemind(done, new IHDRemindList { new IHDRemind { lRemindID = -1, nDeleteFlag = 2 } }));
            Assert.Equal(0, T.Sql("UPDATE trail_items SET visit_id = 1 WHERE delete_depict = 'again'"));
            Assert.Equal(1, c.UpdateTrailItemAndRemind(new IHDTrailItems { lItemID = -1 }, new IHDRemindList()));

            // Delete: the item is completed and the reminds the filter names are deleted.
            IHDDeleteRemind del = new IHDDeleteRemind { strPatientID = "P1", nListVisitID = new List<int> { 1 }, strRemindIndex = items[1].lItemID.ToString() };
            Assert.Equal(0, c.DeleteTrailItemAndRemind(new IHDTrailItems { lItemID = items[1].lItemID, strDeleteDepict = "x" }, del));
            Assert.Equal(1, T.Sql("UPDATE remind SET visit_id = 1"));
            Assert.Equal(1, c.DeleteTrailItemAndRemind(new IHDTrailItems { lItemID = -1 }, del));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strPatientID", T.Fault(() => c.DeleteTrailItemAndRemind(new IHDTrailItems { lItemID = items[1].lItemID }, new IHDDeleteRemind())));
        }

        [Fact]
        public void Emr_timeline_by_type_prefix()
        {
            T.Sql("DELETE FROM emr_timeline_dict");
            T.Sql("INSERT INTO emr_timeline_dict (emr_type_id, emr_type_name, emr_rec_time_line) VALUES ('0102', 'Daily', 24), ('0101', 'First', 8), ('02', 'Other', 1)");
            IRemindService c = T.Client<IRemindService>(typeof(RemindService));
            IHDTimeLineList list = new IHDTimeLineList();
            Assert.Equal(0, c.GetEMRTimeLine("01", ref list));
            Assert.Equal(new[] { "First", "Daily" }, list.ConvertAll(x => x.strEMRTypeName));
            Assert.Equal(8, list[0].nEMRRecTimeLine);
            list = new IHDTimeLineList();
            Assert.Equal(1, c.GetEMRTimeLine("09", ref list));
            Assert.Equal(0, c.GetEMRTimeLine(null, ref list));
            Assert.Equal(3, list.Count);
        }

        [Fact]
        public void Medical_qc_message_completion_updates_its_reminds()
        {
            T.Sql("DELETE FROM medical_qc_msg; DELETE FROM remind");
            T.Sql("INSERT INTO medical_qc_msg (patient_id, visit_id, qc_msg_code, issued_date_time, msg_status, message) VALUES ('P1', 1, 'Q1', @p0, 0, 'fix')", DAY);
            T.Sql("INSERT INTO remind (remind_id, patient_id, visit_id, delete_flag) VALUES (7, 'P1', 1, 0)");
            IRemindService c = T.Client<IRemindService>(typeof(RemindService));
            IHDMedicalQCMSG msg = new IHDMedicalQCMSG { strPatientId = "P1", nVisitId = 1, strQCMSGCode = "Q1", dtIssuedDateTime = DAY };
            Assert.Equal(0, c.DeleteMedicalQCMSGRemind(msg, new IHDRemindList { new IHDRemind { lRemindID = 7, nDeleteFlag = 1 } }));
            Assert.Equal(1, T.Sql("UPDATE medical_qc_msg SET visit_id = 1 WHERE msg_status = 1 AND message = 'fix'"));
            Assert.Equal(1, T.Sql("UPDATE remind SET visit_id = 1 WHERE delete_flag = 1"));
            Assert.Equal("IHDWSException: 8提醒信息不存在", T.Fault(() => c.DeleteMedicalQCMSGRemind(msg, new IHDRemindList { new IHDRemind { lRemindID = 8 } })));
            msg.strQCMSGCode = "Q2";
            Assert.StartsWith("IHDWSException: 更新以下病案质量反馈信息时未发现数据", T.Fault(() => c.DeleteMedicalQCMSGRemind(msg, new IHDRemindList())));
            msg.strQCMSGCode = null;
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strQCMSGCode", T.Fault(() => c.DeleteMedicalQCMSGRemind(msg, new IHDRemindList())));
        }

        private static void SeedActs()
        {
            T.Sql("DELETE FROM act_index; DELETE FROM act_index_depict");
            T.Sql("INSERT INTO act_index (serial_no, act_code, act_time, hospital_code, hospital, pat_id, pat_local_id, visit_id) VALUES"
                + " (1, 'PAT_STATUS', '2026-03-01 08:00', '600158', 'Hosp', 'E1', 'P1', 1), (2, 'PAT_STATUS', '2026-03-02 08:00', '600158', 'Hosp', 'E1', 'P1', 1),"
                + " (3, 'PAT_STATUS', '2026-03-03 08:00', '600158', 'Hosp', 'E1', 'P1', 2), (4, 'INP_VISIT', '2026-03-01 07:00', '600158', 'Hosp', 'E1', 'P1', 1),"
                + " (5, 'OP_VISIT', '2026-02-01 10:00', '600158', 'Hosp', 'E1', 'P1', NULL), (6, 'UNKNOWN', '2026-02-02 10:00', '600158', 'Hosp', 'E1', 'P1', NULL)");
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
            Assert.Equal(0, c.GetPatientConditionList(DisplayLevel.VisitLevel, pat, "1", ref conds));
            Assert.Equal(new long[] { 1, 2 }, conds.ConvertAll(x => x.SerialNo));
            Assert.Equal(new[] { (int)PatientCondition.Critical, (int)PatientCondition.END }, conds.ConvertAll(x => (int)x.Condition));
            PatConditionList none = null;
            Assert.Equal(-1, c.GetPatientConditionList(DisplayLevel.VisitLevel, pat, "1", ref none));

            ActIndexList acts = new ActIndexList();
            Assert.Equal(0, c.SearchActIndex(new ActIndexQry { HospitalCode = "any", PatID = "E1" }, ref acts));
            Assert.Equal(6, acts.Count);
            acts = new ActIndexList();
            Assert.Equal(0, c.SearchActIndex(new ActIndexQry { HospitalCode = "any", PatID = "E1", ActCodes = new[] { "OPERATION" } }, ref acts));
            Assert.Empty(acts);
            Assert.Equal(-1, c.SearchActIndex(new ActIndexQry { PatID = "E1" }, ref acts));

            EventInfoList events = new EventInfoList();
            Assert.Equal(0, c.GetEventInfo(new ActIndexQry { HospitalCode = "H1", PatID = "E1", ActCodes = new[] { "INP_VISIT", "OP_VISIT", "UNKNOWN" } }, ref events));
            Assert.Equal(new[] { "门诊", "住院" }, events.ConvertAll(x => x.EventType));
            Assert.Equal(new[] { 1, 2 }, events.ConvertAll(x => x.EventNo));
            Assert.Equal(new[] { "Hosp", "D1", "x", "Medicine" }, events[1].ContentList);
            Assert.Equal(new[] { "E1", "600158", "P1", "1" }, events[1].IndexList);
            Assert.Equal(new[] { "E1", "600158", "P1", "", "2026-02-01" }, events[0].IndexList);
            Assert.Equal("无", events[0].OperationState);

            ActDetailList detail = new ActDetailList();
            IntegViewActIndex act = new IntegViewActIndex { ActCode = "SALVIGE", ActTime = DAY, ActEndTime = DAY.AddHours(1), Hospital = "Hosp", HospitalAlias = "H" };
            act.ActDepictList.AddRange(new[] { "a", "b", "c", "d" });
            Assert.Equal(0, c.GetActDetail(act, ref detail));
            Assert.Equal(new[] { "2026-03-01 09:00:00", "Hosp", "H", "a", "b", "c", "2026-03-01 10:00:00" }, detail);
            act.ActCode = "NOPE";
            Assert.Equal(-2, c.GetActDetail(act, ref detail));
            Assert.Equal(-1, c.GetActDetail(null, ref detail));
            Assert.Equal(-1, c.GetPatientInfo("H1", "P1", ref pat));
        }

        [Fact]
        public void Integrated_view_exams_lab_tests_adt_logs_and_initialize()
        {
            T.Sql("DELETE FROM exam_master; DELETE FROM lab_test_master; DELETE FROM adt_log");
            T.Sql("INSERT INTO exam_master (exam_no, patient_id, visti_id, exam_class, exam_date_time) VALUES ('E2', 'P1', 2, 'MR', '2026-03-02'), ('E1', 'P1', 1, 'CT', '2026-03-01')");
            T.Sql("INSERT INTO lab_test_master (test_no, patient_id, visit_id, subject, requested_date_time) VALUES ('L1', 'P1', 1, 'Blood', '2026-03-01')");
            T.Sql("INSERT INTO adt_log (patient_id, visit_id, log_date_time, action) VALUES ('P1', 1, '2026-03-02', 2), ('P1', 1, '2026-03-01', 1), ('P2', 1, '2026-03-01', 1)");
            IIntegViewService c = T.Client<IIntegViewService>(typeof(IntegViewService));
            PatientInfo pat = new PatientInfo { PatientID = "E1", OriginalHospitalID = "H9", OriginalPatientID = "P1" };
            ExamInfoList exams = new ExamInfoList();
            Assert.Equal(0, c.GetExamInfoList(pat, null, ref exams));
            Assert.Equal(new[] { "CT", "MR" }, exams.ConvertAll(x => x.ExamClass));
            Assert.Equal("600158", exams[0].HospitalCode);
            Assert.Equal(new[] { "P1", "E1" }, exams[0].IndexList);
            exams = new ExamInfoList();
            Assert.Equal(0, c.GetExamInfoList(pat, "2", ref exams));
            Assert.Equal("MR", Assert.Single(exams).ExamClass);
            pat.OriginalHospitalID = null;
            Assert.Equal(-1, c.GetExamInfoList(pat, null, ref exams));
            LabTestInfoList labs = new LabTestInfoList();
            Assert.Equal(-1, c.GetLabTestInfoList(pat, null, ref labs));
            pat.OriginalHospitalID = "H9";
            Assert.Equal(0, c.GetLabTestInfoList(pat, "1", ref labs));
            Assert.Equal("Blood", labs[0].LabTestType);
            labs = new LabTestInfoList();
            Assert.Equal(0, c.GetLabTestInfoList(pat, "3", ref labs));
            Assert.Empty(labs);

            ADTLogList logs = new ADTLogList();
            Assert.Equal(0, c.GetADTLogList(new ADTLogQry { PatientID = "P1" }, ref logs));
            Assert.Equal(new[] { "1", "2" }, logs.ConvertAll(x => x.ActionCode));
            logs = new ADTLogList();
            Assert.Equal(0, c.GetADTLogList(new ADTLogQry { PatientID = "P1", ActionCodes = new[] { "2" } }, ref logs));
            Assert.Equal(new DateTime(2026, 3, 2), Assert.Single(logs).LogDateTime);
            Assert.Equal(-1, c.GetADTLogList(null, ref logs));

            Assert.Contains("config.xml", T.Fault(() => c.Initialize()));
        }
    }
}
