/*
 * Integration tests for the patient information service. Each fact resets and seeds the tables it
 * reads, calls service methods through the IPatientInfoService from Client(), and checks return
 * codes, ref outputs and the database rows left behind. Across these facts a call returns 0 when
 * it produced data and 1 when no row matched, with a few noted exceptions. Missing or null
 * required arguments surface as faults whose text names the offending parameter. One fact changes
 * a static setting on IHDWSBase through reflection and restores it in a finally block, because
 * other facts in the same process would otherwise see the changed value.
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
    /// Facts in the same xUnit collection never run in parallel with each other, which these need
    /// because every fact deletes and reinserts rows in shared tables.
    /// </summary>
    [Collection("host")]
    public class PatientInfoTests
    {
        /// <summary>
        /// Static readonly, so it is evaluated once and every fact compares against the same date
        /// even if a run crosses midnight.
        /// </summary>
        private static readonly DateTime TODAY = DateTime.Today;

        /// <summary>
        /// Every fact gets its service from here, with PatientInfoService named as the implementing
        /// type behind the interface.
        /// </summary>
        private static IPatientInfoService Client()
        {
            return T.Client<IPatientInfoService>(typeof(PatientInfoService));
        }

        /// <summary>
        /// Two patients: P1 discharged once from D2 (visit 1) and in hospital in D1 (visit 2, bed 01), P2 in hospital in D1 (bed 02).
        /// </summary>
        private static void Seed()
        {
            // Clears every table the seeded facts read, so rows added by earlier facts, including
            // the extra rows some facts insert after seeding, cannot change the counts or
            // orderings asserted later.
            T.Sql("DELETE FROM pat_master_index; DELETE FROM pats_in_hospital; DELETE FROM pat_visit; DELETE FROM dept_dict; DELETE FROM bed_rec;"
                + " DELETE FROM diagnosis; DELETE FROM operation; DELETE FROM clinic_master; DELETE FROM transfer; DELETE FROM adt_log;"
                + " DELETE FROM inp_insurance_settle; DELETE FROM exam_master; DELETE FROM lab_test_master; DELETE FROM orders");
            // P2 has no contract unit, so P1 is the only patient that GetPatUnitInContractInfo can
            // answer for.
            T.Sql("INSERT INTO pat_master_index (patient_id, inp_no, name, sex, date_of_birth, unit_in_contract) VALUES"
                + " ('P1', 'I1', 'Zhang', 'M', '1980-01-01', 'U1'), ('P2', 'I2', 'Li', 'F', '1990-05-05', NULL)");
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name) VALUES ('D1', 'Medicine'), ('D2', 'Surgery')");
            // Beds 1 and 2 of ward W1 carry labels '01' and '02'; several facts read these labels
            // back to check row order.
            T.Sql("INSERT INTO bed_rec (ward_code, bed_no, bed_label, bed_class) VALUES ('W1', 1, '01', 'A'), ('W1', 2, '02', 'B')");
            // Both inpatients are in ward W1 and department D1, and only P1 has doctor doc1, which
            // the doctor-filtered queries rely on. P1's admission time is bound to today's date
            // through @p0.
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, dept_code, bed_no, admission_date_time, adm_ward_date_time, diagnosis,"
                + " patient_condition, nursing_class, doctor_in_charge, prepayments) VALUES"
                + " ('P1', 2, 'W1', 'D1', 1, @p0, '2026-01-02 08:00', 'Flu', 49, 49, 'doc1', 500),"
                + " ('P2', 1, 'W1', 'D1', 2, '2026-01-03', '2026-01-03', 'Cold', 51, 48, 'doc2', 100)", TODAY);
            // Visit 1 of P1 is the only closed visit, discharged from D2 with total cost 800. P1
            // visit 2 and P2 visit 1 have no discharge time and match the in-hospital rows above.
            T.Sql("INSERT INTO pat_visit (patient_id, visit_id, admission_date_time, discharge_date_time, dept_admission_to, dept_discharge_from,"
                + " discharge_disposition, medical_pay_way, total_costs) VALUES"
                + " ('P1', 1, '2025-01-01', '2025-01-10', 'D2', 'D2', '1', 'Insured', 800), ('P1', 2, '2026-01-01', NULL, 'D1', NULL, NULL, 'Self', NULL),"
                + " ('P2', 1, '2026-01-03', NULL, 'D1', NULL, NULL, NULL, NULL)", TODAY);
            // All three diagnoses belong to P1's closed visit and differ in diagnosis_type. The
            // facts show selection by type: ADMISSION_DIAGNOSIS yields Fever (type 50) and
            // DISCHARGE_DIAGNOSIS yields Pneumonia (type 51).
            T.Sql("INSERT INTO diagnosis (patient_id, visit_id, diagnosis_type, diag_no, diag_desc, diag_result) VALUES"
                + " ('P1', 1, 51, 1, 'Pneumonia', 'Cured'), ('P1', 1, 50, 1, 'Fever', NULL), ('P1', 1, 54, 1, 'TB', NULL)");
            T.Sql("INSERT INTO operation (patient_id, visit_id, operation_no, operation_desc) VALUES ('P1', 1, 1, 'Appendectomy')");
            // Two clinic visits of P1 on consecutive days. Number 7 has diagnosis code J00, charge
            // 12.5 and unit U1. Number 8 has no code and a returned_date.
            T.Sql("INSERT INTO clinic_master (visit_date, visit_no, patient_id, dept_name, visit_dept, doctor, diag_code, clinic_charge, unit_in_contract, returned_date) VALUES"
                + " ('2026-02-01', 7, 'P1', 'Medicine', 'D1', 'doc1', 'J00', 12.5, 'U1', NULL), ('2026-02-02', 8, 'P1', 'Medicine', 'D1', 'doc1', NULL, 3, NULL, '2026-02-02')");
            // The transfer starts at the same 08:00 as P1's adm_ward_date_time; the update fact
            // relies on that match when it moves the ward time.
            T.Sql("INSERT INTO transfer (patient_id, visit_id, dept_stayed, admission_date_time, dept_transfered_to) VALUES ('P1', 2, 'D1', '2026-01-02 08:00', 'D2')");
        }

        [Fact]
        public void Patient_master_lists_pages_counts_and_bed_labels()
        {
            Seed();
            IPatientInfoService c = Client();
            int nPageCount = 0;
            IHDPatBasicQry q = new IHDPatBasicQry();
            IHDPatBasicInfoList list = new IHDPatBasicInfoList();
            // With all three paging arguments at 0, every patient comes back in patient order.
            Assert.Equal(0, c.GetPatBasicInfo(0, 0, 0, ref nPageCount, q, ref list));
            Assert.Equal(new[] { "P1", "P2" }, list.ConvertAll(x => x.strPatientID));
            // A fresh list for each call means the assertion sees only that call's rows.
            list = new IHDPatBasicInfoList();
            // Arguments (2, 1, 2) return only the second patient. The viewer call below differs
            // only in its first argument (1) and returns P1, so that argument picks the page.
            Assert.Equal(0, c.GetPatBasicInfo(2, 1, 2, ref nPageCount, q, ref list));
            Assert.Equal("P2", Assert.Single(list).strPatientID);
            // Two patients at one per page give a page count of 2.
            Assert.Equal(2, nPageCount);

            IHDPatBasicInfoForMdeViewerList med = new IHDPatBasicInfoForMdeViewerList();
            Assert.Equal(0, c.GetPatBasicInfoForMedViewer(0, 0, 0, ref nPageCount, q, ref med));
            // The viewer variant joins bed_rec, so each row carries its bed label ('01' for P1's
            // bed 1, '02' for P2's bed 2).
            Assert.Equal(new[] { "01", "02" }, med.ConvertAll(x => x.strBedLable));
            med = new IHDPatBasicInfoForMdeViewerList();
            Assert.Equal(0, c.GetPatBasicInfoForMedViewer(1, 1, 2, ref nPageCount, q, ref med));
            Assert.Equal("P1", Assert.Single(med).strPatientID);

            // Starting at -1 makes a count the call never assigned fail the check.
            int nCount = -1;
            q.strListSex = new List<string> { "F" };
            // Only P2 is female, so the sex filter alone leaves one patient.
            Assert.Equal(0, c.GetPatBasicInfoCount(q, ref nCount));
            Assert.Equal(1, nCount);
            q.strName = "Nobody";
            // A name no one has, combined with the sex filter, gives a count of 0 and still a
            // return code of 0. The list call with the same query returns 1 for its empty result.
            Assert.Equal(0, c.GetPatBasicInfoCount(q, ref nCount));
            Assert.Equal(0, nCount);
            Assert.Equal(1, c.GetPatBasicInfo(0, 0, 0, ref nPageCount, q, ref list));
            // A null query is rejected outright instead of being treated as "no filter"; the fault
            // names clsPatBasicQry.
            Assert.Contains("clsPatBasicQry", T.Fault(() => c.GetPatBasicInfo(0, 0, 0, ref nPageCount, null, ref list)));

            string strPatID = null;
            // Inpatient number I2 belongs to P2. The unknown I9 returns 1.
            Assert.Equal(0, c.GetPatIDByInpNo("I2", ref strPatID));
            Assert.Equal("P2", strPatID);
            Assert.Equal(1, c.GetPatIDByInpNo("I9", ref strPatID));
            string strUnit = null;
            // The unit comes from pat_master_index.unit_in_contract, which is only set for P1.
            Assert.Equal(0, c.GetPatUnitInContractInfo("P1", ref strUnit));
            Assert.Equal("U1", strUnit);
        }

        [Fact]
        public void In_hospital_patients_by_query_dept_doctor_and_bed()
        {
            Seed();
            // Only P1's current visit gets a settlement row, so P2's insurance entry has nothing
            // to join.
            T.Sql("INSERT INTO inp_insurance_settle (patient_id, visit_id, pay_from_fund) VALUES ('P1', 2, 300)");
            IPatientInfoService c = Client();
            IHDInPatQry q = new IHDInPatQry();
            q.strPatientID = "P1";
            IHDInPatBasicInfo info = new IHDInPatBasicInfo();
            // Looking up by patient returns P1's in-hospital visit 2. The department code D1 is
            // resolved to its dept_dict name.
            Assert.Equal(0, c.GetInPatBasicInfo(q, ref info));
            Assert.Equal(2, info.nVisitID);
            Assert.Equal("Medicine", info.strDeptName);
            // Clearing the patient ID and setting the ward switches the query to the whole ward.
            // Rows come back in bed-label order.
            q.strPatientID = null;
            q.strWardCode = "W1";
            IHDInPatBasicInfoList inList = new IHDInPatBasicInfoList();
            Assert.Equal(0, c.GetInPatBasicInfoList(q, ref inList));
            Assert.Equal(new[] { "01", "02" }, inList.ConvertAll(x => x.strBedLabel));
            // The first row is P1, seeded with condition code 49, and must come back as DANGER.
            Assert.Equal(IHDEnumPatientStatus.DANGER, inList[0].ePatCondition);

            IHDInPatInsuranceInfoList ins = new IHDInPatInsuranceInfoList();
            // Both D1 inpatients are listed. P2 has no settlement row, so its fund payment is null
            // rather than 0.
            Assert.Equal(0, c.GetInPatInsuranceInfoByDept("D1", ref ins));
            Assert.Equal((double?)300, ins[0].dPayFromFund);
            Assert.Null(ins[1].dPayFromFund);
            // D9 has no inpatients, so the call returns 1.
            Assert.Equal(1, c.GetInPatInsuranceInfoByDept("D9", ref ins));

            IHDPatInfoForCalculateList calc = new IHDPatInfoForCalculateList();
            Assert.Equal(0, c.GetPatInHospitalInfoByDeptCode("D1", ref calc));
            // Inpatient numbers come from pat_master_index for the patients in D1, in the same P1,
            // P2 order.
            Assert.Equal(new[] { "I1", "I2" }, calc.ConvertAll(x => x.strInpNo));

            IHDINPatientInfoList pats = new IHDINPatientInfoList();
            // Of the two D1 inpatients, only P1 has doc1 as doctor in charge.
            Assert.Equal(0, c.GetPatientInfoList("doc1", "D1", ref pats));
            Assert.Equal("P1", Assert.Single(pats).strPatientID);
            // A null department is a parameter fault, not an empty result.
            Assert.Contains("CIHDDBInvalidParamExp: strDeptCode", T.Fault(() => c.GetPatientInfoList("doc1", null, ref pats)));

            IHDCountInfoList counts = new IHDCountInfoList();
            Assert.Equal(0, c.GetConCount("doc1", "D1", ref counts));
            IHDCountInfo n = Assert.Single(counts);
            // The eleven counters are compared in field order against the values this seed
            // produces. nInpAll is 2 for the two D1 inpatients.
            Assert.Equal(new int?[] { 2, 1, 1, 0, 1, 1, 0, 0, 1, 0, 1 },
                new[] { n.nInpAll, n.nPatCon, n.nADTRCon, n.nSURGCon, n.nHLTCon, n.nHLDCon, n.nHLZCon, n.nHLXCon, n.nConW, n.nConZ, n.nConP });

            IHDGetPatientIDList beds = new IHDGetPatientIDList();
            // This entry names a bed no patient occupies and already holds an ID. After the call
            // it still reads "keep", so unmatched entries keep their value.
            beds.Add(new IHDGetPatientID { strWardCode = "W1", strBedLabel = "99", strPatientID = "keep" });
            beds.Add(new IHDGetPatientID { strWardCode = "W1", strBedLabel = "02" });
            Assert.Equal(0, c.GetInHospitalPatientID(ref beds));
            // Only the entry for bed 02 is filled in, with P2.
            Assert.Equal(new[] { "keep", "P2" }, beds.ConvertAll(x => x.strPatientID));
            beds.Reverse();
            // The same two entries in reverse order, with the unmatched bed now looked up last,
            // make the call return 1 instead of 0. The return code depends on entry order.
            Assert.Equal(1, c.GetInHospitalPatientID(ref beds));
        }

        [Fact]
        public void Visit_records_last_visit_max_id_and_outpatient()
        {
            Seed();
            IPatientInfoService c = Client();
            IHDPatVisitQry q = new IHDPatVisitQry();
            q.strPatientID = "P1";
            IHDPatVisitInfoList visits = new IHDPatVisitInfoList();
            // P1 has two visits. The first is visit 1, whose discharge department D2 resolves to
            // Surgery, and the patient name is joined from pat_master_index.
            Assert.Equal(0, c.GetPatVisitInfo(q, ref visits));
            Assert.Equal(2, visits.Count);
            Assert.Equal("Surgery", visits[0].strDeptDischargeFromName);
            Assert.Equal("Zhang", visits[0].strName);
            q.strPatientID = "P9";
            // An unknown patient returns 1.
            Assert.Equal(1, c.GetPatVisitInfo(q, ref visits));

            IHDPatVisitInfo last = new IHDPatVisitInfo();
            // The last visit is the one with the highest visit ID, 2. Its admission department D1
            // resolves to Medicine.
            Assert.Equal(0, c.GetPatVisitLastInfo("P1", ref last));
            Assert.Equal(2, last.nVisitID);
            Assert.Equal("Medicine", last.strDeptAdmissionToName);
            int nVisitID = 0;
            Assert.Equal(0, c.GetMaxVisitID("P1", ref nVisitID));
            Assert.Equal(2, nVisitID);
            // No visits for P9 gives 1; a null patient ID is a fault instead.
            Assert.Equal(1, c.GetMaxVisitID("P9", ref nVisitID));
            Assert.Contains("strPatientID", T.Fault(() => c.GetMaxVisitID(null, ref nVisitID)));

            // IndexAccess is "0": the index query alone, inpatient and clinic visits of the local hospital
            IHDPatVisitRecordList recs = new IHDPatVisitRecordList();
            // A null second argument returns both kinds of record: the two inpatient visits marked
            // "1" first, then the two clinic visits marked "0".
            Assert.Equal(0, c.GetPatVisitRecords("P1", null, ref recs));
            Assert.Equal(new[] { "1", "1", "0", "0" }, recs.ConvertAll(x => x.stringClinicOrHospitalized));
            Assert.Equal("Pneumonia", recs[0].strDiagnosisDesc);
            Assert.Equal("0001", recs[2].strHospitalCode);
            recs = new IHDPatVisitRecordList();
            // "0" limits the result to clinic visits 7 and 8. The clinic visit_date is reported as
            // the admission date time.
            Assert.Equal(0, c.GetPatVisitRecords("P1", "0", ref recs));
            Assert.Equal(new int?[] { 7, 8 }, recs.ConvertAll(x => x.nVisitIDNO));
            Assert.Equal("0", recs[0].stringClinicOrHospitalized);
            Assert.Equal(new DateTime(2026, 2, 1), recs[0].dtAdmissionDateTime);
            // An unrecognised selector returns 1.
            Assert.Equal(1, c.GetPatVisitRecords("P1", "x", ref recs));
            // IndexAccess "1": the local visit and clinic tables alone
            System.Reflection.FieldInfo clsIndexAccess = typeof(IHDWSBase).GetField("m_strIndexAccess",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // The old value is saved so the finally block can put it back. The field is static, so
            // leaving "1" would change GetPatVisitRecords for every later fact.
            object strIndexAccess = clsIndexAccess.GetValue(null);
            clsIndexAccess.SetValue(null, "1");
            try
            {
                recs = new IHDPatVisitRecordList();
                Assert.Equal(0, c.GetPatVisitRecords("P1", null, ref recs));
                // In this mode only a non-empty result is checked.
                Assert.NotEmpty(recs);
            }
            finally
            {
                clsIndexAccess.SetValue(null, strIndexAccess);
            }

            IHDVisitRecordList all = new IHDVisitRecordList();
            Assert.Equal(0, c.SearchVisitRecords("P1", ref all));
            // The expected order 8, 7, 2, 1 puts the two clinic visits before the two inpatient
            // visits, which for this seed is also newest first by date.
            Assert.Equal(new int?[] { 8, 7, 2, 1 }, all.ConvertAll(x => x.nVisitNO));
            Assert.Equal(new[] { false, false, true, true }, all.ConvertAll(x => x.blnIsInPat));
            // Entry 1 is clinic visit 7, whose clinic_charge 12.5 is reported as the charge.
            Assert.Equal((double?)12.5, all[1].dCharge);
            // Entry 3 is inpatient visit 1; its diagnosis text Pneumonia is the type-51 row.
            Assert.Equal("Pneumonia", all[3].strDiag);

            IHDVisitAndDiagnoseQuery dq = new IHDVisitAndDiagnoseQuery();
            dq.strPatientID = "P1";
            dq.eDiagnosisType = IHDEnumDiagnosisType.ADMISSION_DIAGNOSIS;
            IHDVisitInfoList vis = new IHDVisitInfoList();
            Assert.Equal(0, c.GetVisitAndDiagnoseInfo(dq, ref vis));
            // Three entries come back. Visit 1 has its type-50 Fever, visit 2 has no diagnosis
            // row, and clinic visit 7 has code J00. Clinic visit 8, which has a returned_date and
            // no code, is not among them.
            Assert.Equal(new[] { "Fever", null, "J00" }, vis.ConvertAll(x => x.strDiagnosis));
            Assert.Equal(new bool?[] { false, false, true }, vis.ConvertAll(x => x.bIsClinicVisit));
            dq.strPatientID = null;
            // The fault names the query's strPatientID member.
            Assert.Contains("clsVisitAndDiagnoseQry.strPatientID", T.Fault(() => c.GetVisitAndDiagnoseInfo(dq, ref vis)));

            IHDOutpatientInfo outp = new IHDOutpatientInfo();
            // Visit date plus visit number identify the clinic visit. The unit is taken from the
            // clinic row's unit_in_contract.
            Assert.Equal(0, c.GetOutpatientInfo(new DateTime(2026, 2, 1), 7, ref outp));
            Assert.Equal("P1", outp.strPatientId);
            Assert.Equal("U1", outp.strUnitName);
            // No clinic visit 9 exists on that date, so the call returns 1.
            Assert.Equal(1, c.GetOutpatientInfo(new DateTime(2026, 2, 1), 9, ref outp));
        }

        [Fact]
        public void Update_in_patient_moves_the_transfer_entry_and_visit()
        {
            Seed();
            IPatientInfoService c = Client();
            IHDInPatQry q = new IHDInPatQry();
            q.strPatientID = "P1";
            IHDInPatBasicInfo info = new IHDInPatBasicInfo();
            c.GetInPatBasicInfo(q, ref info);
            // Moves P1's ward arrival from 08:00 to 09:30 on the same day.
            info.dtAdmWardDateTime = new DateTime(2026, 1, 2, 9, 30, 0);
            info.strDiagnosis = "Pneumonia";
            Assert.Equal(0, c.UpdateInPatBasicInfo(info));
            IHDPatTransferInfoList tr = new IHDPatTransferInfoList();
            Assert.Equal(0, c.GetPatTransferInfoList("P1", 2, ref tr));
            // The transfer row that started at the old 08:00 ward time now starts at 09:30, so the
            // update moves the matching transfer entry along with the patient row.
            Assert.Equal(new DateTime(2026, 1, 2, 9, 30, 0), Assert.Single(tr).dtAdmissionDateTime);
            // The destination code D2 is resolved to its department name.
            Assert.Equal("Surgery", tr[0].strDeptNameTransferedTo);
            // Visit 1 has no transfers, so the call returns 1.
            Assert.Equal(1, c.GetPatTransferInfoList("P1", 1, ref tr));
            c.GetInPatBasicInfo(q, ref info);
            Assert.Equal("Pneumonia", info.strDiagnosis);
            info.nVisitID = 5;
            // Visit 5 is not P1's in-hospital visit, so nothing is updated and the call returns 1.
            // A null visit ID is a fault instead.
            Assert.Equal(1, c.UpdateInPatBasicInfo(info));
            info.nVisitID = null;
            Assert.Contains("CIHDDBInvalidParamExp: clsInPatBasicInfo.nVisitID", T.Fault(() => c.UpdateInPatBasicInfo(info)));

            IHDPatVisitInfo visit = new IHDPatVisitInfo();
            c.GetPatVisitLastInfo("P1", ref visit);
            visit.strMedicalPayWay = "Insured";
            // Changes visit 2's pay way from the seeded Self to Insured.
            Assert.Equal(0, c.UpdatePatVisitInfo(visit));
            string strPayWay = null;
            Assert.Equal(0, c.GetMedicalPayWayByPatID("P1", 2, ref strPayWay));
            Assert.Equal("Insured", strPayWay);
            // For visit 9, which does not exist, this lookup still returns 0; strPayWay is not
            // checked.
            Assert.Equal(0, c.GetMedicalPayWayByPatID("P1", 9, ref strPayWay));
            visit.nVisitID = 9;
            // Updating a visit that does not exist returns 1.
            Assert.Equal(1, c.UpdatePatVisitInfo(visit));
        }

        [Fact]
        public void Update_patient_dept_info_logs_departure_and_death_changes()
        {
            Seed();
            IPatientInfoService c = Client();
            IHDInPatQry q = new IHDInPatQry();
            q.strPatientID = "P1";
            IHDInPatBasicInfo info = new IHDInPatBasicInfo();
            c.GetInPatBasicInfo(q, ref info);
            // The patient is marked dead, and the body height and admission date are changed in
            // the same call.
            info.ePatCondition = IHDEnumPatientStatus.DiedStatus;
            info.dBodyHeight = 172;
            info.dtAdmissionDateTime = new DateTime(2026, 1, 1);
            // The second argument is the time written to the log entry; it is matched exactly
            // below.
            Assert.Equal(0, c.UpdatePatientDeptInfo(info, new DateTime(2026, 1, 5, 10, 0, 0)));
            info.ePatCondition = IHDEnumPatientStatus.DepartureStatus;
            Assert.Equal(0, c.UpdatePatientDeptInfo(info, new DateTime(2026, 1, 6)));
            info.ePatCondition = IHDEnumPatientStatus.NORMAL;
            Assert.Equal(0, c.UpdatePatientDeptInfo(info, new DateTime(2026, 1, 7)));
            // Three updates leave four adt_log rows for P1 in D1, and the checks below find
            // exactly one row each of DEAD, PatAdtResurgence, PatAdtDeparture and PatAdtReturn.
            // DEAD carries the first call's time and PatAdtReturn the third call's time.
            Assert.Equal(4, T.Sql("UPDATE adt_log SET ward_code = ward_code WHERE patient_id = 'P1' AND dept_code = 'D1'"));
            Assert.Equal(1, T.Sql("UPDATE adt_log SET ward_code = 'x' WHERE action = @p0 AND log_date_time = '2026-01-05 10:00'", (int)IHDEnumPatStatusChg.DEAD));
            Assert.Equal(1, T.Sql("UPDATE adt_log SET ward_code = 'x' WHERE action = @p0", (int)IHDEnumPatStatusChg.PatAdtResurgence));
            Assert.Equal(1, T.Sql("UPDATE adt_log SET ward_code = 'x' WHERE action = @p0", (int)IHDEnumPatStatusChg.PatAdtDeparture));
            Assert.Equal(1, T.Sql("UPDATE adt_log SET ward_code = 'x' WHERE action = @p0 AND log_date_time = '2026-01-07'", (int)IHDEnumPatStatusChg.PatAdtReturn));
            // The body height is written to pat_visit for the current visit 2.
            Assert.Equal(1, T.Sql("UPDATE pat_visit SET body_height = body_height WHERE patient_id = 'P1' AND visit_id = 2 AND body_height = 172"));

            info.strPatientID = "P9";
            // A patient with no in-hospital row is rejected with a fault naming P9.
            Assert.Contains("P9病人不是在院病人", T.Fault(() => c.UpdatePatientDeptInfo(info, TODAY)));
            Assert.Contains("clsInPatBasicInfo不允许为NULL", T.Fault(() => c.UpdatePatientDeptInfo(null, TODAY)));
            T.Sql("DELETE FROM pat_visit WHERE patient_id = 'P2'");
            q.strPatientID = "P2";
            c.GetInPatBasicInfo(q, ref info);
            // With P2's pat_visit rows deleted, the update faults with text naming PatientID=P2
            // and VisitID=1. An in-hospital row alone is not enough.
            Assert.Contains("PatientID=P2,VisitID=1记录不存在于PAT_VISIT表中", T.Fault(() => c.UpdatePatientDeptInfo(info, TODAY)));
        }

        [Fact]
        public void Patient_image_up_and_down()
        {
            T.Sql("DELETE FROM patient_image");
            IPatientInfoService c = Client();
            // Both uploads are for P1 on the same date, under different user values.
            Assert.Equal(0, c.UploadPatientImage("P1", TODAY, "u1", new byte[] { 1, 2 }));
            Assert.Equal(0, c.UploadPatientImage("P1", TODAY, "u2", new byte[] { 3, 4, 5 }));
            byte[] bts = null;
            Assert.Equal(0, c.DownloadPatientImage("P1", ref bts));
            // After two uploads the download returns the second image's bytes.
            Assert.Equal(new byte[] { 3, 4, 5 }, bts);
            Assert.Equal(1, c.DownloadPatientImage("P9", ref bts));
            // A null image is a parameter fault.
            Assert.Contains("btsImage", T.Fault(() => c.UploadPatientImage("P1", TODAY, "u1", null)));
        }

        [Fact]
        public void Insurance_accounts_and_number()
        {
            T.Sql("DELETE FROM insurance_accounts");
            T.Sql("INSERT INTO insurance_accounts (insurance_no, patient_id, name, account_balance, create_date) VALUES"
                + " ('N1', 'P1', 'Zhang', 10.5, '2020-01-01'), ('N2', 'P1', 'Zhang', NULL, '2024-01-01')");
            IPatientInfoService c = Client();
            string strNo = null;
            Assert.Equal(0, c.GetInsuranceNo("P1", ref strNo));
            // Of P1's two accounts, N2 is returned, the one created in 2024 rather than 2020.
            Assert.Equal("N2", strNo);
            Assert.Equal(1, c.GetInsuranceNo("P9", ref strNo));
            InsuranceAccountList list = new InsuranceAccountList();
            Assert.Equal(0, c.GetInsuranceAccount("P1", ref list));
            // Both accounts are listed in insurance number order. The NULL balance of N2 does not
            // drop it from the list.
            Assert.Equal(new[] { "N1", "N2" }, list.ConvertAll(x => x.strInsuranceNO));
            Assert.Equal((double?)10.5, list[0].dAccountBalance);
            // An empty patient ID is rejected the same way a missing one is, with a fault naming
            // strPatientId.
            Assert.Contains("strPatientId", T.Fault(() => c.GetInsuranceNo("", ref strNo)));
        }

        [Fact]
        public void Reckoning_groups_members_and_log()
        {
            T.Sql("DELETE FROM reckoning_group; DELETE FROM reckoning_group_member; DELETE FROM reckoning_log; DELETE FROM staff_dict");
            T.Sql("INSERT INTO staff_dict (emp_no, name, input_code, user_name) VALUES ('e1', 'Wang', 'W', 'wang'), ('e2', 'Zhao', 'Z', 'zhao')");
            // The rows are inserted by column position: group code, group name, director emp_no,
            // department code, and a fifth column that G2 leaves NULL.
            T.Sql("INSERT INTO reckoning_group VALUES ('G1', 'Group one', 'e1', 'D1', 'G1C'), ('G2', 'Group two', 'e2', 'D2', NULL)");
            T.Sql("INSERT INTO reckoning_group_member VALUES ('G1', 'e1'), ('G1', 'e2')");
            IPatientInfoService c = Client();
            IHDRecockoningUser user = new IHDRecockoningUser();
            // e2 with its own user name zhao finds group G1, which it belongs to as a member. The
            // director is G1's e1.
            Assert.Equal(0, c.SearchReckoningGroup("e2", "zhao", ref user));
            Assert.Equal("G1", user.strGroupCode);
            Assert.Equal("e1", user.strGroupDirecator);
            // e2 paired with e1's user name wang finds nothing and returns 1.
            Assert.Equal(1, c.SearchReckoningGroup("e2", "wang", ref user));
            Assert.Contains("strEmpNo", T.Fault(() => c.SearchReckoningGroup(null, "wang", ref user)));

            List<IHDDict> groups = new List<IHDDict>();
            Assert.Equal(0, c.GetReckoningGroupDoctor(ref groups));
            // Group names come back in group-code order.
            Assert.Equal(new[] { "Group one", "Group two" }, groups.ConvertAll(x => x.strItemName));
            List<IHDDict> members = new List<IHDDict>();
            Assert.Equal(0, c.GetReckoningMemberDoctor("G1", ref members));
            // G1's member emp numbers are resolved to staff_dict names. G2 has no members, so the
            // call below returns 1.
            Assert.Equal(new[] { "Wang", "Zhao" }, members.ConvertAll(x => x.strItemName));
            Assert.Equal(1, c.GetReckoningMemberDoctor("G2", ref members));

            Assert.Equal(0, c.SaveRockoningLog("P1", 2, "op", "W1", "G1", "e1", "doc1"));
            // Exactly one log row for P1 and G1, with log_date_time filled in by the save.
            Assert.Equal(1, T.Sql("UPDATE reckoning_log SET operator = operator WHERE patient_id = 'P1' AND group_code = 'G1' AND log_date_time IS NOT NULL"));
            Assert.Contains("strGroupCode", T.Fault(() => c.SaveRockoningLog("P1", 2, "op", "W1", null, "e1", "doc1")));
        }

        [Fact]
        public void Media_library_insert_update_delete_and_search()
        {
            T.Sql("DELETE FROM media_library");
            IPatientInfoService c = Client();
            IHDMediaLibraryInfoList ins = new IHDMediaLibraryInfoList();
            ins.Add(new IHDMediaLibraryInfo { strPatientID = "P1", nVisitID = 1, strTitle = "Chest X-ray", strKeyWord = "lung" });
            ins.Add(new IHDMediaLibraryInfo { strPatientID = "P1", nVisitID = 1, strTitle = "ECG" });
            // Inserting two items writes distinct serial numbers back into the ref list. The later
            // update and delete use those numbers.
            Assert.Equal(0, c.SaveMediaLibrary(ref ins, new IHDMediaLibraryInfoList(), new IHDMediaLibraryInfoList()));
            Assert.NotEqual(ins[0].nSerialNO, ins[1].nSerialNO);

            ins[0].strTitle = "Chest CT";
            IHDMediaLibraryInfoList del = new IHDMediaLibraryInfoList();
            del.Add(ins[1]);
            IHDMediaLibraryInfoList upd = new IHDMediaLibraryInfoList();
            upd.Add(ins[0]);
            IHDMediaLibraryInfoList none = new IHDMediaLibraryInfoList();
            // One call carries all three lists: no inserts, the ECG item to delete and the
            // retitled X-ray to update.
            Assert.Equal(0, c.SaveMediaLibrary(ref none, del, upd));

            IHDMediaLibraryQry q = new IHDMediaLibraryQry();
            q.strPatientID = "P1";
            q.strKeyWord = "un";
            IHDMediaLibraryInfoList found = new IHDMediaLibraryInfoList();
            // Keyword "un" matches the stored "lung", so keyword search matches substrings. The
            // match carries the updated title.
            Assert.Equal(0, c.SearchMediaLibrary(q, ref found));
            Assert.Equal("Chest CT", Assert.Single(found).strTitle);
            q.strTitle = "ECG";
            // Adding title ECG leaves no match, because the ECG item was deleted, and the call
            // returns 1.
            Assert.Equal(1, c.SearchMediaLibrary(q, ref found));

            IHDMediaLibraryInfoList bad = new IHDMediaLibraryInfoList();
            bad.Add(new IHDMediaLibraryInfo { strTitle = "x" });
            // An item without a patient ID faults on the insert list.
            Assert.Contains("clsMediaLibraryInfo.strPatientID", T.Fault(() => c.SaveMediaLibrary(ref bad, none, none)));
        }

        [Fact]
        public void Discharged_patients_with_diagnoses_operations_and_counts()
        {
            Seed();
            // A second discharged patient: P2's visit 0, discharged from D2 in 2024, so D2 now has
            // two closed visits.
            T.Sql("INSERT INTO pat_visit (patient_id, visit_id, admission_date_time, discharge_date_time, dept_discharge_from) VALUES ('P2', 0, '2024-03-01', '2024-03-05', 'D2')");
            IPatientInfoService c = Client();
            IHDOutPatInfoQry q = new IHDOutPatInfoQry();
            q.strListDeptCode = new List<string> { "D2" };
            IHDOutPatInfoList diag = new IHDOutPatInfoList();
            Assert.Equal(0, c.SearchPatDiagnosis(q, ref diag));
            Assert.Equal(new[] { "P1", "P2" }, diag.ConvertAll(x => x.strPatientId));
            // With no diagnosis type set, P1's entry carries all three diagnoses of visit 1.
            Assert.Equal(3, diag[0].clsListPatDiagnosis.Count);
            // P1's discharge_disposition '1' comes back as NORMAL.
            Assert.Equal(IHDEnumDischargeDisposition.NORMAL, diag[0].eDischargeDisposition);

            int nPageCount = 0;
            q.eDiagnosisType = IHDEnumDiagnosisType.DISCHARGE_DIAGNOSIS;
            IHDOutPatInfoList outList = new IHDOutPatInfoList();
            Assert.Equal(0, c.SearchPatOutHospitalInfo(0, 0, 0, ref nPageCount, q, ref outList));
            Assert.Equal(2, outList.Count);
            // Restricting to DISCHARGE_DIAGNOSIS leaves only the type-51 Pneumonia row. The
            // operation list is filled from the operation table.
            Assert.Equal("Pneumonia", Assert.Single(outList[0].clsListPatDiagnosis).strDiagDesc);
            Assert.Equal("Appendectomy", Assert.Single(outList[0].clsListPatOperationInfo).strOperationDesc);
            // P2's visit has no operations, giving an empty list rather than null.
            Assert.Empty(outList[1].clsListPatOperationInfo);

            outList = new IHDOutPatInfoList();
            // Page 2 at one row per page holds P2 alone. Two discharged patients give a page count
            // of 2.
            Assert.Equal(0, c.SearchPatOutHospitalInfo(2, 1, 2, ref nPageCount, q, ref outList));
            Assert.Equal("P2", Assert.Single(outList).strPatientId);
            Assert.Empty(outList[0].clsListPatDiagnosis);
            Assert.Equal(2, nPageCount);

            int nCount = 0;
            Assert.Equal(0, c.GetPatOutHospitalCount(q, ref nCount));
            // The count ignores paging and matches both D2 discharges.
            Assert.Equal(2, nCount);
            q.strName = "Nobody";
            Assert.Equal(1, c.SearchPatOutHospitalInfo(0, 0, 0, ref nPageCount, q, ref outList));
            // With a name no one has, both the paged search and the diagnosis search return 1 for
            // the empty result.
            Assert.Equal(1, c.SearchPatDiagnosis(q, ref diag));
            Assert.Contains("clsPatInfoQry", T.Fault(() => c.SearchPatDiagnosis(null, ref diag)));
        }

        [Fact]
        public void In_hospital_searches_and_dept_synthetic_info()
        {
            Seed();
            T.Sql("INSERT INTO exam_master (exam_no, patient_id, visit_id, visit_no, visit_date, exam_class, result_status) VALUES"
                + " ('E1', 'P1', 1, NULL, NULL, 'CT', 52), ('E2', 'P1', NULL, 7, '2026-02-01 10:00', 'US', NULL)");
            T.Sql("INSERT INTO lab_test_master (test_no, patient_id, visit_id, subject) VALUES ('L1', 'P1', 1, 'Blood')");
            IPatientInfoService c = Client();
            IHDInPatInfoQry q = new IHDInPatInfoQry();
            q.strListDeptCode = new List<string> { "D1" };
            IHDPatInHospitalSyntheticInfoList list = new IHDPatInHospitalSyntheticInfoList();
            // Both D1 inpatients are returned in bed-label order, with D1's name filled in.
            Assert.Equal(0, c.SearchPatInHospitalInfo(q, ref list));
            Assert.Equal(new[] { "01", "02" }, list.ConvertAll(x => x.strBedLabel));
            Assert.Equal("Medicine", list[0].strDeptName);
            q.strListDeptCode = new List<string> { "D2" };
            list = new IHDPatInHospitalSyntheticInfoList();
            // D2 has no current inpatients, so this search returns 1.
            Assert.Equal(1, c.SearchPatInHospitalInfo(q, ref list));
            // The other search over the same query finds P1's closed visit 1, which pat_visit ties
            // to D2, with its total cost 800.
            Assert.Equal(0, c.SearchPatInHosInfo(q, ref list));
            Assert.Equal(1, Assert.Single(list).nVisitId);
            Assert.Equal((double?)800, list[0].dTotalCosts);

            IHDPatDiagnosisList dg = new IHDPatDiagnosisList();
            IHDPatTransferInfoList tr = new IHDPatTransferInfoList();
            IHDPatOperationInfoList op = new IHDPatOperationInfoList();
            IHDPatExamList ex = new IHDPatExamList();
            IHDLabTestApplyList lab = new IHDLabTestApplyList();
            Assert.Equal(0, c.SearchPatInDeptSynInfo("P1", 1, true, null, ref dg, ref tr, ref op, ref ex, ref lab));
            // Visit 1's diagnoses come back sorted by type code: 50, 51, 54.
            Assert.Equal(new[] { 50, 51, 54 }, dg.ConvertAll(x => (int)x.eDiagnosisType));
            Assert.Empty(tr);
            Assert.Equal("Appendectomy", Assert.Single(op).strOperationDesc);
            // Exam E1, seeded with result_status 52, maps to VALIDATE_REPORT.
            Assert.Equal(IHDEnumResultStatus.VALIDATE_REPORT, Assert.Single(ex).eResultStatus);
            Assert.Equal("Blood", Assert.Single(lab).strSubject);
            // false switches the call to clinic mode: 7 is taken as the clinic visit number and
            // the date is required. Exam E2, dated 10:00 on that day, still matches.
            Assert.Equal(0, c.SearchPatInDeptSynInfo("P1", 7, false, new DateTime(2026, 2, 1), ref dg, ref tr, ref op, ref ex, ref lab));
            // dg and lab still held rows from the previous call. Their emptiness here shows each
            // call replaces the ref lists instead of appending to them.
            Assert.Empty(dg);
            Assert.Equal("E2", Assert.Single(ex).strExamNo);
            Assert.Empty(lab);
            // Clinic mode without a date is a fault.
            Assert.Contains("缺少门诊时间信息", T.Fault(() => c.SearchPatInDeptSynInfo("P1", 7, false, null, ref dg, ref tr, ref op, ref ex, ref lab)));
            // A null patient ID faults in the exam query first, naming clsPatExamQry.strPatID.
            Assert.Contains("clsPatExamQry.strPatID", T.Fault(() => c.SearchPatInDeptSynInfo(null, 7, false, TODAY, ref dg, ref tr, ref op, ref ex, ref lab)));
        }

        [Fact]
        public void Allergy_records_are_replaced_per_patient()
        {
            T.Sql("DELETE FROM pat_allergic_rec");
            IPatientInfoService c = Client();
            IHDPatAllergicRecList recs = new IHDPatAllergicRecList();
            recs.Add(new IHDPatAllergicRec { strPatientID = "P1", nItemNo = 2, strItemName = "Penicillin" });
            recs.Add(new IHDPatAllergicRec { strPatientID = "P1", nItemNo = 1, strItemName = "Aspirin" });
            // The records are saved in the order item 2, item 1.
            Assert.Equal(0, c.SavePatAllergicRec("P1", recs));
            IHDPatAllergicRecList read = new IHDPatAllergicRecList();
            Assert.Equal(0, c.GetPatAllergicRec("P1", ref read));
            // They are read back sorted by item number, so Aspirin (1) comes before Penicillin
            // (2).
            Assert.Equal(new[] { "Aspirin", "Penicillin" }, read.ConvertAll(x => x.strItemName));
            recs.RemoveAt(1);
            // Saving a shorter list replaces P1's set rather than merging, leaving only
            // Penicillin.
            Assert.Equal(0, c.SavePatAllergicRec("P1", recs));
            read = new IHDPatAllergicRecList();
            Assert.Equal(0, c.GetPatAllergicRec("P1", ref read));
            Assert.Equal("Penicillin", Assert.Single(read).strItemName);
            Assert.Equal(1, c.GetPatAllergicRec("P9", ref read));
            recs[0].strPatientID = null;
            // A record without a patient ID faults even though the patient argument is given.
            Assert.Contains("clsPatAllergicRec.strPatientID", T.Fault(() => c.SavePatAllergicRec("P1", recs)));
            // After the failed save P1's stored allergies can still be read.
            Assert.Equal(0, c.GetPatAllergicRec("P1", ref read));
        }

        [Fact]
        public void Communicable_disease_info_of_discharged_patients()
        {
            Seed();
            // The extra P2 visit gives D2 two discharged patients.
            T.Sql("INSERT INTO pat_visit (patient_id, visit_id, admission_date_time, discharge_date_time, dept_discharge_from) VALUES ('P2', 0, '2024-03-01', '2024-03-05', 'D2')");
            IPatientInfoService c = Client();
            IHDCommunicableDiseaseQry q = new IHDCommunicableDiseaseQry();
            q.strDeptDischargeFrom = "D2";
            IHDCommunicableDiseaseInfoList list = new IHDCommunicableDiseaseInfoList();
            Assert.Equal(0, c.GetCommunicableDiseaseInfo(q, ref list));
            // P2, discharged in 2024, is listed before P1, discharged in 2025.
            Assert.Equal(new[] { "P2", "P1" }, list.ConvertAll(x => x.strPatientID));
            Assert.Equal("Fever", list[1].strAdmissionDiagnosisDesc);
            Assert.Equal("Pneumonia", list[1].strDischargeDiagnosisDesc);
            // The treatment result is taken from the discharge diagnosis row's diag_result.
            Assert.Equal("Cured", list[1].strTreatResult);
            q.eCommunicableDiseaseQryType = IHDEnumCommunicableDiseaseQryType.CommunicableDisease;
            list = new IHDCommunicableDiseaseInfoList();
            Assert.Equal(0, c.GetCommunicableDiseaseInfo(q, ref list));
            // With the communicable-disease filter only P1 remains. P2 has no diagnosis rows at
            // all.
            Assert.Equal("P1", Assert.Single(list).strPatientID);
            q.dtDischargeDateTimeFrom = TODAY;
            // Both discharges are earlier than today, so a lower bound of today matches nothing
            // and returns 1.
            Assert.Equal(1, c.GetCommunicableDiseaseInfo(q, ref list));
        }

        [Fact]
        public void Auto_summary_counts_nursing_and_icu_days()
        {
            Seed();
            // Two of the three orders belong to visit 2. The T1 order of visit 1 must not be
            // counted.
            T.Sql("INSERT INTO orders (patient_id, visit_id, order_code, start_date_time, stop_date_time) VALUES"
                + " ('P1', 2, 'T1', '2026-01-01 08:00', '2026-01-04 09:00'), ('P1', 2, 'Y2', '2026-01-04', '2026-01-06'), ('P1', 1, 'T1', '2025-01-01', '2025-01-09')");
            // ICU1 is listed as an ICU department below. The seeded D1 transfer of the same visit
            // is not in any of the code lists.
            T.Sql("INSERT INTO transfer (patient_id, visit_id, dept_stayed, admission_date_time, discharge_date_time) VALUES ('P1', 2, 'ICU1', '2026-01-06', '2026-01-08')");
            IPatientInfoService c = Client();
            IHDAutoGetSummaryInfoQry q = new IHDAutoGetSummaryInfoQry();
            q.strPatientID = "P1";
            q.nVisitID = 2;
            // One code list is written with SQL quotes and one without. Both lists count, so
            // either form is accepted.
            q.strTJHLOrderCodes = "'T1'";
            q.strYJHLOrderCodes = "Y1, Y2";
            q.strICUDeptCodes = "ICU1";
            q.strCCUDeptCodes = "CCU1";
            IHDAutoGetSummaryInfoList list = null;
            // list starts as null; the call allocates it.
            Assert.Equal(0, c.AutoGetSummaryInfo(q, ref list));
            Assert.Equal(new[] { "TJHL", "YJHL", "ICU", "CCU" }, list.ConvertAll(x => x.strInfoFlag));
            // T1 from 1 Jan 08:00 to 4 Jan 09:00 counts 3. Y2 from 4 Jan to 6 Jan counts 2, and Y1
            // has no order. The ICU1 stay from 6 Jan to 8 Jan counts 2. CCU1 has no stay, so CCU
            // counts 0.
            Assert.Equal(new int?[] { 3, 2, 2, 0 }, list.ConvertAll(x => x.nInfoValue));
            q.strTJHLOrderCodes = q.strYJHLOrderCodes = q.strICUDeptCodes = q.strCCUDeptCodes = null;
            Assert.Equal(0, c.AutoGetSummaryInfo(q, ref list));
            // With every code list null, no summary rows are produced at all, rather than four
            // zero rows.
            Assert.Empty(list);
            q.nVisitID = null;
            // A null visit ID is a fault naming the query's nVisitID.
            Assert.Contains("clsAutoGetSummaryInfoQry.nVisitID", T.Fault(() => c.AutoGetSummaryInfo(q, ref list)));
        }
    }
}
