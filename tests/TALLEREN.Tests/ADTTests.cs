/*
 * Runs the ADT and bed administration services against a PostgreSQL database and checks both the
 * return codes and the rows the services leave behind. Each test first calls Clear, directly or
 * through InWard, then writes its own setup rows and calls the service. It asserts on the result
 * through the Q helper, which reads one value back. Service calls return 0 when something was
 * found or changed and 1 when not. Refused input surfaces as a fault whose text names the
 * exception type and the field. All tests share one database, so they belong to a single xUnit
 * collection, and xUnit runs the tests of a collection one after another rather than in parallel.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Npgsql;
using TALLEREN.DataModel;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;

namespace TALLEREN.Tests
{
    [Collection("host")]
    public class ADTTests
    {
        /// <summary>
        /// Fixed times used throughout: admission at D0, arrival on the ward one hour later at
        /// WARD_IN, and discharge or transfer four days after that at OUT, so every later time
        /// sorts after the earlier ones.
        /// </summary>
        private static readonly DateTime D0 = new DateTime(2026, 1, 1, 8, 0, 0);
        private static readonly DateTime WARD_IN = new DateTime(2026, 1, 1, 9, 0, 0);
        private static readonly DateTime OUT = new DateTime(2026, 1, 5, 10, 0, 0);

        /// <summary>
        /// The ADTService type is looked up by its full name in the assembly that holds
        /// BedAdminService; Assembly.GetType gives null if no type of that name is there.
        /// </summary>
        private static IADTService Adt()
        {
            return T.Client<IADTService>(typeof(BedAdminService).Assembly.GetType("TALLEREN.Service.ADTService"));
        }

        private static IBedAdminService Bed()
        {
            return T.Client<IBedAdminService>(typeof(BedAdminService));
        }

        /// <summary>
        /// First column of the first row (NULL as null).
        /// </summary>
        private static object Q(string strSql, params object[] values)
        {
            using (NpgsqlConnection c = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["TALLEREN"].ConnectionString))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(strSql, c))
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("p" + i, values[i]);
                    }
                    object o = cmd.ExecuteScalar();
                    return o is DBNull ? null : o;
                }
            }
        }

        /// <summary>
        /// Empties every table the tests touch in one batch, then seeds four patients P1–P4 (only
        /// P1 has an identity), departments D1 and D2, and two free beds: W1 bed 1 in D1 labelled
        /// 01, and W2 bed 2 in D2 labelled 02. Every test starts from this state, so no test
        /// depends on another.
        /// </summary>
        private static void Clear()
        {
            T.Sql("DELETE FROM adt_log; DELETE FROM transfer; DELETE FROM pats_in_transferring; DELETE FROM pre_dischged_pats;"
                + " DELETE FROM bed_rec; DELETE FROM pats_in_hospital; DELETE FROM pat_master_index; DELETE FROM pat_visit; DELETE FROM users;"
                + " DELETE FROM vital_signs_rec; DELETE FROM dept_vs_ward; DELETE FROM prepayment_rcpt; DELETE FROM inp_bill_detail;"
                + " DELETE FROM orders; DELETE FROM dept_dict; DELETE FROM diagnosis; DELETE FROM lab_test_master; DELETE FROM mr_on_line;"
                + " DELETE FROM wait_bed_pats; DELETE FROM referral; DELETE FROM hospital_index");
            T.Sql("INSERT INTO pat_master_index (patient_id, name, sex, inp_no, identity) VALUES ('P1', 'Zhang', '男', 'I1', '工人'),"
                + " ('P2', 'Li', '女', 'I2', NULL), ('P3', 'Wang', '男', 'I3', NULL), ('P4', 'Zhao', '女', 'I4', NULL)");
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name) VALUES ('D1', 'Internal'), ('D2', 'Surgery')");
            T.Sql("INSERT INTO bed_rec (ward_code, bed_no, dept_code, bed_status, bed_label) VALUES ('W1', 1, 'D1', '0', '01'), ('W2', 2, 'D2', '0', '02')");
        }

        /// <summary>
        /// P1 lies in W1 bed 1 (dept D1) since WARD_IN, with its open transfer row and visit.
        /// </summary>
        private static void InWard(int nCondition)
        {
            Clear();
            T.Sql("UPDATE bed_rec SET bed_status = '1' WHERE bed_no = 1");
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, dept_code, bed_no, admission_date_time, adm_ward_date_time,"
                + " patient_condition, doctor_in_charge) VALUES ('P1', 1, 'W1', 'D1', 1, @p0, @p1, @p2, 'doc')", D0, WARD_IN, nCondition);
            T.Sql("INSERT INTO transfer (patient_id, visit_id, dept_stayed, admission_date_time, doctor_in_charge) VALUES ('P1', 1, 'D1', @p0, 'doc')", WARD_IN);
            T.Sql("INSERT INTO pat_visit (patient_id, visit_id, admission_date_time, dept_admission_to, doctor_in_charge) VALUES ('P1', 1, @p0, 'D1', 'doc')", D0);
        }

        /// <summary>
        /// Builds a move of P1 visit 1 into the given ward, bed and department. The target
        /// department is set as both the transferred-to and the wanted department; tests overwrite
        /// single fields afterwards to probe them.
        /// </summary>
        private static IHDTransferInfo Transfer(int nBedNo, string strWard, string strDept, DateTime dt, IHDEnumPatientStatus eCondition)
        {
            IHDTransferInfo c = new IHDTransferInfo();
            c.strPatientID = "P1";
            c.nVisitID = 1;
            c.nBedNo = nBedNo;
            c.strWardCode = strWard;
            c.strDeptCode = strDept;
            c.strDoctorInCharge = "doc";
            c.dtAdmWardDateTime = dt;
            c.eNursingClass = IHDEnumNursingClass.FIRST_CLASS;
            c.ePatientCondition = eCondition;
            c.strDeptTransferredTo = strDept;
            c.strDeptWantedTransferredTo = strDept;
            c.strDiagnosis = "flu";
            return c;
        }

        private static IHDEnumPatStatusChgList Actions(params IHDEnumPatStatusChg[] e)
        {
            IHDEnumPatStatusChgList list = new IHDEnumPatStatusChgList();
            list.AddRange(e);
            return list;
        }

        /// <summary>
        /// Lists the logged actions as comma-joined numbers in time order, with action number as
        /// the tie-break. string_agg over no rows is NULL, so Logs() is null once every log row has
        /// been removed.
        /// </summary>
        private static string Logs()
        {
            return (string)Q("SELECT string_agg(action::text, ',' ORDER BY log_date_time, action) FROM adt_log");
        }

        [Fact]
        public void Admitting_and_transferring_lists()
        {
            Clear();
            // Three incoming rows: P1 with no source department into D1, P2 from D2 into D1, and
            // P3 with no source into D2. Querying D1 should give P1 as the only admitting patient
            // and P2 as the only transferring one. P3 appears in neither list because it heads for
            // D2.
            T.Sql("INSERT INTO pats_in_transferring (patient_id, dept_transferred_from, dept_transferred_to, transfer_date_time) VALUES ('P1', NULL, 'D1', @p0), ('P2', 'D2', 'D1', @p0), ('P3', NULL, 'D2', @p0)", D0);
            IADTService c = Adt();
            IHDADTPatQry q = new IHDADTPatQry();
            q.strListDeptCode = new List<string> { "D1" };
            IHDADTPatList list = new IHDADTPatList();
            Assert.Equal(0, c.SearchAdmitingPatList(q, ref list));
            Assert.Equal("Zhang", Assert.Single(list).strName);
            Assert.Equal("Internal", list[0].strDeptNameTransferredTo);
            list = new IHDADTPatList();
            Assert.Equal(0, c.SearchTransferingPatList(q, ref list));
            Assert.Equal("P2", Assert.Single(list).strPatientID);
            Assert.Equal("Surgery", list[0].strDeptNameTransferredFrom);
            // The department filter stays D1, so filtering on P3 as well matches nothing and
            // returns 1.
            q.strPatID = "P3";
            Assert.Equal(1, c.SearchTransferingPatList(q, ref list));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsADTPatQry", T.Fault(() => c.SearchAdmitingPatList(null, ref list)));
        }

        [Fact]
        public void New_in_takes_the_bed_and_logs_and_needs_its_fields()
        {
            Clear();
            // P1 starts with no ward or bed and department D0. The visit is admitted to D1, the
            // incoming row points at D1, and user u1 belongs to D9.
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, dept_code, admission_date_time) VALUES ('P1', 1, 'D0', @p0)", D0);
            T.Sql("INSERT INTO pat_visit (patient_id, visit_id, admission_date_time, dept_admission_to) VALUES ('P1', 1, @p0, 'D1')", D0);
            T.Sql("INSERT INTO pats_in_transferring (patient_id, dept_transferred_from, dept_transferred_to, transfer_date_time) VALUES ('P1', NULL, 'D1', @p0)", D0);
            T.Sql("INSERT INTO users (db_user, dept_code) VALUES ('u1', 'D9')");
            IHDTransferInfo t = Transfer(1, "W1", "D1", WARD_IN, IHDEnumPatientStatus.NotArrived);
            t.strDeptTransferredTo = "D2";
            t.strDBUser = "u1";
            IHDVitalSignsRec v = new IHDVitalSignsRec();
            v.strPatientID = "P1";
            v.nVisitID = 1;
            v.dtRecodingDate = WARD_IN.Date;
            v.dtTimePoint = WARD_IN;
            v.strVitalSigns = "体温";
            v.dVitalSignsValues = 36.5;
            IADTService c = Adt();
            // After the call, bed 1 is taken and the stay carries the new ward, bed, department,
            // doctor, condition and diagnosis. The transfer row takes the doctor's department, D9,
            // from the users row of strDBUser. Two log rows are written, the incoming row is gone,
            // and the visit's admission department becomes strDeptTransferredTo (D2) rather than
            // the wanted department (D1).
            Assert.Equal(0, c.PerformPatNewIn(t, v));
            Assert.Equal("1", Q("SELECT bed_status FROM bed_rec WHERE bed_no = 1"));
            Assert.Equal("W1 1 D1 doc 53 flu", Q("SELECT concat_ws(' ', ward_code, bed_no, dept_code, doctor_in_charge, patient_condition, diagnosis) FROM pats_in_hospital"));
            Assert.Equal("D1 D9", Q("SELECT concat_ws(' ', dept_stayed, doctor_dept) FROM transfer"));
            Assert.Equal("68,83", Logs());
            Assert.Equal(0L, Q("SELECT COUNT(*) FROM pats_in_transferring"));
            Assert.Equal("D2", Q("SELECT dept_admission_to FROM pat_visit"));
            Assert.Equal(36.5m, Q("SELECT vital_signs_values FROM vital_signs_rec"));

            // Bed 9 does not exist. The call returns 1, and the counts that stay at 1 show it
            // wrote no second transfer row and no second vital sign.
            t.nBedNo = 9;
            Assert.Equal(1, c.PerformPatNewIn(t, v));
            Assert.Equal(1L, Q("SELECT COUNT(*) FROM transfer"));
            Assert.Equal(1L, Q("SELECT COUNT(*) FROM vital_signs_rec"));
            t.strDeptWantedTransferredTo = null;
            Assert.Equal("IHDWSInvalidParamExp: clsTransferInfo.strDeptWantedTransferredTo不能为空", T.Fault(() => c.PerformPatNewIn(t, v)));
        }

        [Fact]
        public void Discharge_frees_the_bed_and_its_cancel_restores_the_stay()
        {
            // Setup for discharge and its cancel: an expected-discharge row, the D1 to W1
            // department-ward link the cancel needs, two prepayments totalling 150, and one bill
            // line with costs 30 and charges 25. P2 has no stay, so discharging it returns 1.
            InWard(52);
            T.Sql("INSERT INTO pre_dischged_pats (patient_id, discharged_date_expected, create_datetime) VALUES ('P1', @p0, @p0)", OUT);
            T.Sql("INSERT INTO dept_vs_ward (dept_code, ward_code) VALUES ('D1', 'W1')");
            T.Sql("INSERT INTO prepayment_rcpt (patient_id, amount) VALUES ('P1', 100), ('P1', 50)");
            T.Sql("INSERT INTO inp_bill_detail (patient_id, visit_id, costs, charges) VALUES ('P1', 1, 30, 25)");
            IADTService c = Adt();
            Assert.Equal(1, c.PerformPatDischarg("P2", 1, OUT, '2'));
            Assert.Equal(0, c.PerformPatDischarg("P1", 1, OUT, '2'));
            Assert.Equal("D1 2", Q("SELECT concat_ws(' ', dept_discharge_from, discharge_disposition) FROM pat_visit"));
            Assert.Equal(0L, Q("SELECT COUNT(*) FROM pre_dischged_pats"));
            Assert.Equal("0", Q("SELECT bed_status FROM bed_rec WHERE bed_no = 1"));
            Assert.Equal("70,85", Logs());
            Assert.Equal(OUT, Q("SELECT discharge_date_time FROM transfer"));
            // A discharge removes the stay row entirely. The cancel below has to rebuild it from
            // the other tables.
            Assert.Equal(0L, Q("SELECT COUNT(*) FROM pats_in_hospital"));

            // D7 has no dept_vs_ward row, so the cancel cannot find a ward for it and faults.
            Assert.Equal("IHDWSException: D7科室不存在对应病区!", T.Fault(() => c.CancelPatDischarge("P1", 1, "D7", 1)));
            Assert.Equal(0, c.CancelPatDischarge("P1", 1, "D1", 1));
            // The cancel removes the discharge's log rows. InWard wrote none, so no row is left.
            Assert.Null(Logs());
            // The rebuilt stay is expected to hold W1 (taken from dept_vs_ward for D1), bed 1, the
            // old condition 52, and prepayments 150 = 100 + 50. It also holds costs 30 and charges
            // 25 from the bill line. billing_date_time is OUT, and the ward arrival is the
            // original WARD_IN, not the time of the cancel.
            Assert.Equal("W1 1 D1 52 150 30 25 doc", Q("SELECT concat_ws(' ', ward_code, bed_no, dept_code, patient_condition, prepayments::int,"
                + " total_costs::int, total_charges::int, doctor_in_charge) FROM pats_in_hospital"));
            Assert.Equal(OUT, Q("SELECT billing_date_time FROM pats_in_hospital"));
            Assert.Equal(WARD_IN, Q("SELECT adm_ward_date_time FROM pats_in_hospital"));
            // The WHERE clause leaves no row once every discharge time is cleared, and then Q
            // gives null.
            Assert.Null(Q("SELECT concat(discharge_date_time, dept_discharge_from, discharge_disposition) FROM pat_visit WHERE discharge_date_time IS NOT NULL"));
            Assert.Null(Q("SELECT discharge_date_time FROM transfer"));
            Assert.Equal("1", Q("SELECT bed_status FROM bed_rec WHERE bed_no = 1"));
        }

        [Fact]
        public void Transfer_out_and_its_cancel()
        {
            InWard(51);
            IADTService c = Adt();
            Assert.Equal(1, c.PerformPatTransOut("P2", 1, "D2", OUT));
            Assert.Equal(0, c.PerformPatTransOut("P1", 1, "D2", OUT));
            Assert.Equal("0", Q("SELECT bed_status FROM bed_rec WHERE bed_no = 1"));
            // The closed transfer row is found by its discharge time OUT. dept_transfered_to is
            // the column's name as spelled in the schema.
            Assert.Equal("D2", Q("SELECT dept_transfered_to FROM transfer WHERE discharge_date_time = @p0", OUT));
            Assert.Equal("81", Logs());
            Assert.Equal("D1 D2", Q("SELECT concat_ws(' ', dept_transferred_from, dept_transferred_to) FROM pats_in_transferring"));
            // concat_ws skips NULLs, so "51" alone means ward, bed, department and doctor were all
            // cleared while the condition stayed.
            Assert.Equal("51", Q("SELECT concat_ws(' ', ward_code, bed_no, dept_code, doctor_in_charge, patient_condition) FROM pats_in_hospital"));

            // Bed 7 does not exist in W1, so cancelling the transfer out to it faults.
            Assert.Equal("IHDWSException: W1病区7病床不存在!", T.Fault(() => c.CancelPatTransOut("P1", 1, "W1", 7)));
            Assert.Equal(0, c.CancelPatTransOut("P1", 1, "W1", 1));
            Assert.Null(Logs());
            Assert.Equal(0L, Q("SELECT COUNT(*) FROM pats_in_transferring"));
            Assert.Null(Q("SELECT concat(discharge_date_time, dept_transfered_to) FROM transfer WHERE discharge_date_time IS NOT NULL"));
            Assert.Equal("1", Q("SELECT bed_status FROM bed_rec WHERE bed_no = 1"));
            Assert.Equal("W1 1 D1 51", Q("SELECT concat_ws(' ', ward_code, bed_no, dept_code, patient_condition) FROM pats_in_hospital"));
        }

        [Fact]
        public void Transfer_in_its_cancel_checks_and_its_cancel()
        {
            InWard(51);
            IADTService c = Adt();
            Assert.Equal(0, c.PerformPatTransOut("P1", 1, "D2", OUT));
            DateTime dtIn = OUT.AddHours(2);
            // Bed 5 does not exist in W2, so the first transfer in returns 1. Bed 2 is one of
            // Clear's seeded beds and succeeds.
            Assert.Equal(1, c.PerformPatTransIn(Transfer(5, "W2", "D2", dtIn, IHDEnumPatientStatus.In)));
            Assert.Equal(0, c.PerformPatTransIn(Transfer(2, "W2", "D2", dtIn, IHDEnumPatientStatus.In)));
            Assert.Equal("1", Q("SELECT bed_status FROM bed_rec WHERE bed_no = 2"));
            Assert.Equal("W2 2 D2", Q("SELECT concat_ws(' ', ward_code, bed_no, dept_code) FROM pats_in_hospital"));
            Assert.Equal(dtIn, Q("SELECT admission_date_time FROM transfer WHERE dept_stayed = 'D2'"));
            // The transfer out was logged at OUT and the transfer in two hours later, so the time
            // order gives 81 before 69.
            Assert.Equal("81,69", Logs());
            Assert.Equal(0L, Q("SELECT COUNT(*) FROM pats_in_transferring"));

            // e starts at a different value so the assertion shows the call overwrote it. The call
            // returns 0 even when the verdict is that the cancel is not allowed; the verdict is
            // carried in e.
            IHDEnumCancelValid e = IHDEnumCancelValid.HAVE_BILL;
            Assert.Equal(0, c.IsCancelPatTransIn("P1", 1, ref e));
            Assert.Equal(IHDEnumCancelValid.Can_Cancel, e);
            IHDInPatBasicInfoList pats = new IHDInPatBasicInfoList();
            Assert.Equal(0, c.GetCanCancelTransInPats("W2", ref pats));
            Assert.Equal("Zhang", Assert.Single(pats).strName);
            // An order entered an hour after the transfer in blocks the cancel. The same order
            // drops P1 from the W2 list of patients whose transfer in can be cancelled, leaving
            // the list empty.
            T.Sql("INSERT INTO orders (patient_id, visit_id, enter_date_time) VALUES ('P1', 1, @p0)", dtIn.AddHours(1));
            Assert.Equal(0, c.IsCancelPatTransIn("P1", 1, ref e));
            Assert.Equal(IHDEnumCancelValid.CanNotCancel_Order, e);
            Assert.Equal(1, c.GetCanCancelTransInPats("W2", ref pats));
            T.Sql("DELETE FROM orders; INSERT INTO inp_bill_detail (patient_id, visit_id, billing_date_time) VALUES ('P1', 1, @p0)", dtIn.AddHours(1));
            Assert.Equal(0, c.IsCancelPatTransIn("P1", 1, ref e));
            Assert.Equal(IHDEnumCancelValid.CanNotCancel_Bill, e);

            // The cancel is expected to succeed even though the bill row after dtIn is still
            // present. It removes the transfer-in log and frees bed 2. Ward, bed and department
            // are all cleared, so concat_ws gives "". The D2 transfer row is dropped, and the
            // incoming row D1 to D2 at OUT is back.
            Assert.Equal(0, c.CancelPatTransIn("P1", 1));
            Assert.Equal("81", Logs());
            Assert.Equal("0", Q("SELECT bed_status FROM bed_rec WHERE bed_no = 2"));
            Assert.Equal("", Q("SELECT concat_ws(' ', ward_code, bed_no, dept_code) FROM pats_in_hospital"));
            Assert.Equal(1L, Q("SELECT COUNT(*) FROM transfer"));
            Assert.Equal("D1 D2", Q("SELECT concat_ws(' ', dept_transferred_from, dept_transferred_to) FROM pats_in_transferring WHERE transfer_date_time = @p0", OUT));
            // With no bed assigned any more, a second cancel faults.
            Assert.Equal("IHDWSException: P1病人未分配床位!", T.Fault(() => c.CancelPatTransIn("P1", 1)));
        }

        [Fact]
        public void Wait_bed_patients_insert_search_update_delete()
        {
            Clear();
            IADTService c = Adt();
            IHDWaitBedPats w = new IHDWaitBedPats();
            w.strPatientID = "P1";
            w.strName = "Zhang";
            w.strDeptWaitFor = "D1";
            w.dtRegisterDate = D0;
            w.ePatAdmCondition = IHDEnumPatAdmCondition.ERGENT;
            int nWaitNo = 0;
            // Each insert hands back a new positive wait number; a second registration for the
            // same patient gets a different one.
            Assert.Equal(0, c.InsertWaitBedPats(w, ref nWaitNo));
            Assert.True(nWaitNo > 0);
            w.strDeptWaitFor = "D2";
            int nOther = 0;
            Assert.Equal(0, c.InsertWaitBedPats(w, ref nOther));
            Assert.NotEqual(nWaitNo, nOther);

            LANNEVELWaitBedPatsQry q = new LANNEVELWaitBedPatsQry();
            q.strListDeptCode = new List<string> { "D1" };
            IHDWaitBedPatsList list = new IHDWaitBedPatsList();
            // Only the D1 registration matches. Its department name is filled in from dept_dict,
            // and the admission condition comes back unchanged.
            Assert.Equal(0, c.SearchWaitBedPatList(q, ref list));
            Assert.Equal(nWaitNo, Assert.Single(list).nWaitNo);
            Assert.Equal("Internal", list[0].strDeptWaitForName);
            Assert.Equal(IHDEnumPatAdmCondition.ERGENT, list[0].ePatAdmCondition);

            w.nWaitNo = nWaitNo;
            w.strDeptWaitFor = "D1";
            w.nNotifyTimes = 2;
            Assert.Equal(0, c.UpdateWaitBedPats(w));
            Assert.Equal(2, Q("SELECT notify_times FROM wait_bed_pats WHERE wait_no = @p0", nWaitNo));
            // No registration has number 999999, so the update returns 1.
            w.nWaitNo = 999999;
            Assert.Equal(1, c.UpdateWaitBedPats(w));

            LANNEVELWaitBedPatsDeleteQry d = new LANNEVELWaitBedPatsDeleteQry();
            d.nWaitNo = nWaitNo;
            Assert.Equal(0, c.DeleteWaitBedPats(d));
            list = new IHDWaitBedPatsList();
            Assert.Equal(1, c.SearchWaitBedPatList(q, ref list));
            w.strDeptWaitFor = null;
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strDeptWaitFor", T.Fault(() => c.InsertWaitBedPats(w, ref nWaitNo)));
        }

        private static IHDBasicPreDischargePatList PreList(string strPatientID, DateTime dt)
        {
            // A null patient gives an empty list, which the save test uses for "nothing to insert"
            // or "nothing to update".
            IHDBasicPreDischargePatList list = new IHDBasicPreDischargePatList();
            if (strPatientID != null)
            {
                IHDBasicPreDischargePat p = new IHDBasicPreDischargePat();
                p.strPatientID = strPatientID;
                p.dtDischargedDateExpected = dt;
                p.dtCreateDatetime = D0;
                list.Add(p);
            }
            return list;
        }

        [Fact]
        public void Pre_discharge_list_insert_update_delete_save()
        {
            Clear();
            // P1 lies in W1 bed 1, which Clear labelled 01. P2 lies in W1 bed 3, which has no
            // bed_rec row.
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, bed_no, diagnosis) VALUES ('P1', 1, 'W1', 1, 'flu'), ('P2', 1, 'W1', 3, NULL)");
            IADTService c = Adt();
            Assert.Equal(0, c.InsertBasicPreDischargePatList(PreList("P1", OUT)));
            IHDPreDischargePatList list = new IHDPreDischargePatList();
            Assert.Equal(0, c.GetPreDischargePatList("W1", ref list));
            IHDPreDischargePat p = Assert.Single(list);
            // The list row combines the patient's name, the bed label and the stay's diagnosis
            // with the expected date. Dates are compared through the sortable "s" format.
            Assert.Equal("Zhang 01 flu " + OUT.ToString("s"), p.strName + " " + p.strBedLabel + " " + p.strDiagnosis + " " + p.dtDischargeDateExpected.Value.ToString("s"));
            Assert.Equal(0, c.UpdateBasicPreDischargedPats(PreList("P1", OUT.AddDays(1))));
            Assert.Equal(OUT.AddDays(1), Q("SELECT discharged_date_expected FROM pre_dischged_pats"));
            // P2 has no expected-discharge row, so the update finds nothing and returns 1.
            Assert.Equal(1, c.UpdateBasicPreDischargedPats(PreList("P2", OUT)));

            // The arguments are the patients to delete, the rows to insert and the rows to update:
            // P1 is removed, P2 is added, and nothing is updated. W1 then lists only P2.
            Assert.Equal(0, c.SavePreDischargedPats(new List<string> { "P1" }, PreList("P2", OUT), PreList(null, OUT)));
            list = new IHDPreDischargePatList();
            Assert.Equal(0, c.GetPreDischargePatList("W1", ref list));
            Assert.Equal("P2", Assert.Single(list).strPatientID);
            // Updating P1, whose row was just deleted, faults instead of returning 1.
            Assert.Equal("IHDWSException: P1病人更新的出院通知不存在.", T.Fault(() => c.SavePreDischargedPats(new List<string>(), PreList(null, OUT), PreList("P1", OUT))));
            Assert.Equal(0, c.DeletePreDischargedPats(new List<string> { "P2" }));
            Assert.Equal(1, c.GetPreDischargePatList("W1", ref list));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strWardCode", T.Fault(() => c.GetPreDischargePatList(null, ref list)));
        }

        private static IHDPatAdtLog Log(string strPatientID, string strWard, string strDept, DateTime dt, IHDEnumPatStatusChg? e)
        {
            IHDPatAdtLog l = new IHDPatAdtLog();
            l.strPatientID = strPatientID;
            l.nVisitID = 1;
            l.strWardCode = strWard;
            l.strDeptCode = strDept;
            l.dtLogDateTime = dt;
            l.eAction = e;
            return l;
        }

        [Fact]
        public void Adt_log_insert_and_searches()
        {
            Clear();
            // P1's stay is in W2 bed 3 with diagnosis flu, and its visit has two diagnosis rows of
            // types 50 and 51. P2 has no stay and no diagnoses.
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, bed_no, diagnosis) VALUES ('P1', 1, 'W2', 3, 'flu')");
            T.Sql("INSERT INTO diagnosis (patient_id, visit_id, diagnosis_type, diag_no, diag_desc) VALUES ('P1', 1, 50, 1, 'cold'), ('P1', 1, 51, 1, 'well')");
            IADTService c = Adt();
            Assert.Equal(0, c.InsertPatADTLog(Log("P1", "W1", "D1", D0, IHDEnumPatStatusChg.Enter)));
            Assert.Equal(0, c.InsertPatADTLog(Log("P1", "W2", "D2", OUT, IHDEnumPatStatusChg.Transfer)));
            // Three log rows: P1 entering W1/D1 at D0, P1 transferred into W2/D2 at OUT, and P2
            // entering W1/D1 at WARD_IN. A row without an action is refused.
            Assert.Equal(0, c.InsertPatADTLog(Log("P2", "W1", "D1", WARD_IN, IHDEnumPatStatusChg.Enter)));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: eAction", T.Fault(() => c.InsertPatADTLog(Log("P1", "W1", "D1", D0, null))));

            IHDPatAdtLogList logs = new IHDPatAdtLogList();
            Assert.Equal(0, c.GetPatAdtLog("P1", 1, Actions(IHDEnumPatStatusChg.Enter), ref logs));
            Assert.Equal(D0, Assert.Single(logs).dtLogDateTime);
            logs = new IHDPatAdtLogList();
            // The time window starts at WARD_IN, so P1's D0 entry falls outside it and only the
            // transfer at OUT is left.
            Assert.Equal(0, c.GetPatsAdtLog("P1", 1, Actions(IHDEnumPatStatusChg.Enter, IHDEnumPatStatusChg.Transfer), WARD_IN, OUT, ref logs));
            Assert.Equal(IHDEnumPatStatusChg.Transfer, Assert.Single(logs).eAction);
            logs = new IHDPatAdtLogList();
            // W1 holds the entries of both P1 and P2, so the count is 2. W9 has none, so the call
            // returns 1.
            Assert.Equal(0, c.GetAdtLogByDept("W1", null, Actions(IHDEnumPatStatusChg.Enter), D0, OUT, ref logs));
            Assert.Equal(2, logs.Count);
            Assert.Equal(1, c.GetAdtLogByDept("W9", null, Actions(IHDEnumPatStatusChg.Enter), D0, OUT, ref logs));

            int n = 0;
            // Only P2 (Li) is female among W1 entries. For a sex that matches no one the call
            // returns 1 and also sets n to 0.
            Assert.Equal(0, c.GetAdtLogCountBySex("W1", null, "女", Actions(IHDEnumPatStatusChg.Enter), D0, OUT, ref n));
            Assert.Equal(1, n);
            Assert.Equal(1, c.GetAdtLogCountBySex("W1", "D1", "x", Actions(IHDEnumPatStatusChg.Enter), D0, OUT, ref n));
            Assert.Equal(0, n);

            IHDPatAdtLogDiagList diag = new IHDPatAdtLogDiagList();
            Assert.Equal(0, c.GetPatInAdtLogInfo(null, "D1", Actions(IHDEnumPatStatusChg.Enter), D0, OUT, ref diag));
            // P1's identity comes from pat_master_index, and its bed and diagnosis from its stay.
            // P2 has neither a stay nor an identity, so those fields are null, and string.Join
            // turns them into empty strings, leaving "P2 Li" followed by three spaces.
            Assert.Equal("P1 Zhang 工人 3 flu|P2 Li   ", string.Join("|", diag.ConvertAll(x => string.Join(" ", x.strPatientID, x.strName, x.strIdentity, x.nBedNo, x.strDiagnosis))));
            diag = new IHDPatAdtLogDiagList();
            // Same filters as above, but this search is expected to leave out P2, who has no stay
            // row.
            Assert.Equal(0, c.SearchInAdtLog(null, "D1", Actions(IHDEnumPatStatusChg.Enter), D0, OUT, ref diag));
            Assert.Equal("P1", Assert.Single(diag).strPatientID);
            diag = new IHDPatAdtLogDiagList();
            Assert.Equal(0, c.GetPatDiagAdtLogInfo("W2", null, Actions(IHDEnumPatStatusChg.Transfer), D0, OUT, ref diag));
            // The two diagnosis rows stored with types 50 and 51 are expected back with
            // chDiagnosisType '2' and '3', in that order.
            Assert.Equal("2 cold|3 well", string.Join("|", diag.ConvertAll(x => x.chDiagnosisType + " " + x.strDiagnosisDesc)));
        }

        [Fact]
        public void Adt_log_days_pair_starts_with_ends_and_the_last_with_discharge()
        {
            Clear();
            // Each pair is an action letter and a day offset from D0. The letter's character code
            // is stored as the integer action, and the rows are inserted out of day order. The
            // expected totals are sums of day gaps. 3 is one three-day span. 3 + 4 is a three-day
            // span plus the four days from the last start (day 6) to the day-10 row, as the test
            // name describes.
            object[][] rows = { new object[] { 'A', 1 }, new object[] { 'I', 4 }, new object[] { 'A', 6 }, new object[] { 'F', 10 },
                new object[] { 'B', 2 }, new object[] { 'J', 5 } };
            foreach (object[] r in rows)
            {
                T.Sql("INSERT INTO adt_log (patient_id, visit_id, log_date_time, action) VALUES ('P1', 1, @p0, @p1)", D0.AddDays((int)r[1]), (int)(char)r[0]);
            }
            int nSerious = -1, nCritical = -1;
            Assert.Equal(0, Adt().GetPatAdtLogDays("P1", 1, ref nSerious, ref nCritical));
            Assert.Equal(3, nSerious);
            Assert.Equal(3 + 4, nCritical);
            // P2 has no log rows. The call still returns 0 and is expected to set both counts to
            // 0.
            Assert.Equal(0, Adt().GetPatAdtLogDays("P2", 1, ref nSerious, ref nCritical));
            Assert.Equal(0, nSerious + nCritical);
        }

        [Fact]
        public void Referral_hospital_index_and_EHR_depts()
        {
            Clear();
            T.Sql("INSERT INTO hospital_index (hospital_code, hospital, hospital_alias) VALUES ('0001', 'TALLEREN Hospital', 'TH'), ('0002', 'Other', 'O')");
            IADTService c = Adt();
            IHDHospitalIndexList hospitals = new IHDHospitalIndexList();
            Assert.Equal(0, c.GetHospitalIndex(ref hospitals));
            Assert.Equal(2, hospitals.Count);

            IHDReferral r = new IHDReferral();
            r.strTRANS_OUT_PID = "P1";
            r.nTRANS_OUT_VISIT_ID = 1;
            r.strTRANS_OUT_STATUS = "0";
            // The inserted referral is expected back with hospital code 0001 and that row's
            // hospital name filled in.
            Assert.Equal(0, c.InsertReferral(r));
            IHDReferralQry q = new IHDReferralQry();
            q.strTRANS_OUT_PID = "P1";
            IHDReferralList list = new IHDReferralList();
            Assert.Equal(0, c.GetReferral(q, ref list));
            IHDReferral saved = Assert.Single(list);
            Assert.Equal("0001 TALLEREN Hospital", saved.strTRANS_OUT_HOSPITAL_CODE + " " + saved.strTRANS_OUT_HOSPITAL);
            saved.strTRANS_OUT_STATUS = "1";
            // Inserting the referral again, this time with its serial number set, changes it in
            // place. The status-1 query finds that same serial, and status 0 then finds nothing.
            Assert.Equal(0, c.InsertReferral(saved));
            q.strTRANS_OUT_STATUS = "1";
            list = new IHDReferralList();
            Assert.Equal(0, c.GetReferral(q, ref list));
            Assert.Equal(saved.lSERIAL_NO, Assert.Single(list).lSERIAL_NO);
            q.strTRANS_OUT_STATUS = "0";
            Assert.Equal(1, c.GetReferral(q, ref list));
            r.strTRANS_OUT_PID = null;
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strTRANS_OUT_PID", T.Fault(() => c.InsertReferral(r)));

            IHDDeptInfoList depts = new IHDDeptInfoList();
            Assert.Equal(0, c.GetEHRDeptList(ref depts));
            // The names follow dept_dict in the order Internal, Surgery.
            Assert.Equal(new[] { "Internal", "Surgery" }, depts.ConvertAll(x => x.strDeptName));
        }

        private static IHDBedInfo BedInfo(string strWard, int? nBedNo, char chStatus)
        {
            IHDBedInfo b = new IHDBedInfo();
            b.strWardCode = strWard;
            b.nBedNo = nBedNo;
            b.strDeptCode = "D1";
            b.chBedStatus = chStatus;
            // The label is "L" plus the bed number, so a null bed number gives just "L".
            b.strBedLabel = "L" + nBedNo;
            return b;
        }

        [Fact]
        public void Beds_insert_search_count_update_delete_and_list_with_patients()
        {
            Clear();
            // Clear's seeded beds are dropped so that only the beds inserted here exist.
            T.Sql("DELETE FROM bed_rec");
            IBedAdminService c = Bed();
            Assert.Equal(0, c.InsertBed(BedInfo("W1", 1, '0')));
            Assert.Equal(0, c.InsertBed(BedInfo("W1", 2, '0')));
            Assert.Equal(0, c.InsertBed(BedInfo("W2", 3, '0')));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: nBedNo", T.Fault(() => c.InsertBed(BedInfo("W1", null, '0'))));

            IHDBedInfoQry q = new IHDBedInfoQry();
            q.strWardCode = "W1";
            IHDBedInfoList beds = new IHDBedInfoList();
            Assert.Equal(0, c.SearchBedInfoList(q, ref beds));
            Assert.Equal("L1 L2", beds[0].strBedLabel + " " + beds[1].strBedLabel);
            // Bed 2 becomes taken, and bed 8 does not exist. After that, W1 has one free bed (bed
            // 1), and excluding status 0 leaves only bed 2.
            Assert.Equal(0, c.UpdateBedInfo(BedInfo("W1", 2, '1')));
            Assert.Equal(1, c.UpdateBedInfo(BedInfo("W1", 8, '1')));
            q.chBedStatus = '0';
            int n = 0;
            Assert.Equal(0, c.GetBedCount(q, ref n));
            Assert.Equal(1, n);
            q.chBedStatus = null;
            q.chNotBedStatus = '0';
            beds = new IHDBedInfoList();
            Assert.Equal(0, c.SearchBedInfoList(q, ref beds));
            Assert.Equal(2, Assert.Single(beds).nBedNo);

            // P1 is put into bed 2, which was marked taken above.
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, dept_code, bed_no, patient_condition) VALUES ('P1', 1, 'W1', 'D1', 2, 49)");
            q = new IHDBedInfoQry();
            q.strWardCode = "W1";
            Assert.Equal(0, c.GetBedPatCount(q, ref n));
            Assert.Equal(1, n);
            q.chPatCondition = '3';
            Assert.Equal(0, c.GetBedPatCount(q, ref n));
            Assert.Equal(0, n);
            IHDBedPatInfoList pats = new IHDBedPatInfoList();
            Assert.Equal(0, c.GetBedPatInfoList("W1", ref pats));
            // The list covers both W1 beds: bed 1 with no patient, so its name is empty, and bed 2
            // with Zhang in DANGER condition.
            Assert.Equal("|Zhang", pats[0].strName + "|" + pats[1].strName);
            Assert.Equal(IHDEnumPatientStatus.DANGER, pats[1].ePatientCondition);
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strWardCode", T.Fault(() => c.GetBedPatInfoList(null, ref pats)));

            // q still carries W1's settings until the ward is switched to W2 and the condition is
            // cleared. With bed 3 deleted, W2 has no beds and the search returns 1.
            Assert.Equal(0, c.DeleteBed(BedInfo("W2", 3, '0')));
            q.strWardCode = "W2";
            q.chPatCondition = null;
            Assert.Equal(1, c.SearchBedInfoList(q, ref beds));
        }

        private static IHDChangeBedList Change(params int[] nBeds)
        {
            IHDChangeBedList list = new IHDChangeBedList();
            foreach (int n in nBeds)
            {
                IHDChangeBed b = new IHDChangeBed();
                b.nBedNo = n;
                b.strWardCode = "W1";
                list.Add(b);
            }
            return list;
        }

        [Fact]
        public void Change_bed_swaps_two_patients_or_moves_one_to_the_empty_bed()
        {
            Clear();
            // Beds 1 and 2 are taken by P1 and P2; beds 3 and 4 are free. strBeds joins each
            // patient ID to its bed number, so "P12,P21" means P1 in bed 2 and P2 in bed 1.
            T.Sql("DELETE FROM bed_rec; INSERT INTO bed_rec (ward_code, bed_no, bed_status) VALUES ('W1', 1, '1'), ('W1', 2, '1'), ('W1', 3, '0'), ('W1', 4, '0')");
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, bed_no) VALUES ('P1', 1, 'W1', 1), ('P2', 1, 'W1', 2)");
            IBedAdminService c = Bed();
            string strBeds = "SELECT string_agg(patient_id || bed_no, ',' ORDER BY patient_id) FROM pats_in_hospital";
            // Two taken beds swap their patients.
            Assert.Equal(0, c.ChangeBed(Change(1, 2)));
            Assert.Equal("P12,P21", Q(strBeds));
            // Bed 3 is free and bed 1 holds P2. P2 moves to bed 3, and the two beds' statuses swap
            // to free and taken.
            Assert.Equal(0, c.ChangeBed(Change(3, 1)));
            Assert.Equal("P12,P23", Q(strBeds));
            Assert.Equal("0 1", Q("SELECT concat_ws(' ', (SELECT bed_status FROM bed_rec WHERE bed_no = 1), (SELECT bed_status FROM bed_rec WHERE bed_no = 3))"));
            // Bed 1 is free now, so P1 moves from bed 2 to bed 1.
            Assert.Equal(0, c.ChangeBed(Change(2, 1)));
            Assert.Equal("P11,P23", Q(strBeds));
            // Faults for a list without exactly two beds, for a bed that does not exist, and for
            // two free beds. After the moves above, beds 2 and 4 are both free.
            Assert.Equal("IHDWSInvalidParamExp: clsListChanegBed记录不是两条!", T.Fault(() => c.ChangeBed(Change(1))));
            Assert.Equal("IHDWSInvalidParamExp: W1病区9病床不存在!", T.Fault(() => c.ChangeBed(Change(1, 9))));
            Assert.Equal("IHDWSInvalidParamExp: 两张床不能同时为空床,或者床位未展开!", T.Fault(() => c.ChangeBed(Change(2, 4))));
        }

        [Fact]
        public void Nurse_and_doctor_login_gather_beds_reminders_diagnoses_and_records()
        {
            Clear();
            T.Sql("UPDATE bed_rec SET bed_status = '1' WHERE bed_no = 1");
            // P1 lies in W1 bed 1. P4 is in hospital with no ward, department, bed or doctor. P3
            // is discharged from D1, and only its visit row is present.
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, dept_code, bed_no, doctor_in_charge) VALUES ('P1', 1, 'W1', 'D1', 1, 'doc'), ('P4', 1, NULL, NULL, NULL, NULL)");
            T.Sql("INSERT INTO pat_visit (patient_id, visit_id, discharge_date_time, dept_discharge_from, doctor_in_charge) VALUES ('P3', 1, @p0, 'D1', 'doc')", OUT);
            // Lab tests: T1 (Blood) for P1 and T2 (Urine) for P3, both with result status 52, and
            // T3 for P1 with 49. P1 has diagnosis types 50 and 51, and P3 has type 50.
            T.Sql("INSERT INTO lab_test_master (test_no, patient_id, visit_id, subject, ordering_dept, ordering_provider, result_status) VALUES ('T1', 'P1', 1, 'Blood', 'D1', 'doc', 52), ('T2', 'P3', 1, 'Urine', 'D1', 'doc', 52), ('T3', 'P1', 1, 'Liver', 'D1', 'doc', 49)");
            T.Sql("INSERT INTO diagnosis (patient_id, visit_id, diagnosis_type, diag_no, diag_desc) VALUES ('P1', 1, 50, 1, 'flu'), ('P1', 1, 51, 1, 'well'), ('P3', 1, 50, 1, 'cold')");
            T.Sql("INSERT INTO mr_on_line (patient_id, visit_id, mr_online_status, request_doctor_id, request_date_time) VALUES ('P3', 1, 48, 'doc', @p0)", OUT);
            // P4 is on its way from D1 to D2 and has a transfer row in D1 under doc.
            T.Sql("INSERT INTO pats_in_transferring (patient_id, dept_transferred_from, dept_transferred_to, transfer_date_time) VALUES ('P4', 'D1', 'D2', @p0); INSERT INTO transfer (patient_id, visit_id, dept_stayed, doctor_in_charge) VALUES ('P4', 1, 'D1', 'doc')", OUT);
            IBedAdminService c = Bed();
            IHDBedPatInfoList beds = new IHDBedPatInfoList();
            IHDRemindCaptionList reminds = new IHDRemindCaptionList();
            IHDPatDiagnosisList diags = new IHDPatDiagnosisList();
            // W1 gives only P1, since P4 has no ward. Only T1 becomes a reminder: T3's status
            // differs, and T2 belongs to P3. The admission-diagnosis filter keeps only flu out of
            // P1's two diagnoses. An unknown ward returns 1.
            Assert.Equal(0, c.NurseLogin("W1", "nurse", IHDEnumDiagnosisType.ADMISSION_DIAGNOSIS, ref beds, ref reminds, ref diags));
            Assert.Equal("P1", Assert.Single(beds).strPatientID);
            Assert.Equal("Blood", Assert.Single(reminds).strRemindCaption);
            Assert.Equal("flu", Assert.Single(diags).strDiagDesc);
            Assert.Equal(1, c.NurseLogin("W9", "nurse", null, ref beds, ref reminds, ref diags));

            IHDPatMrQuery q = new IHDPatMrQuery();
            q.strInHosReqDoctorID = "doc";
            q.strStuReqDoctorID = "doc";
            q.bGetStudyMR = true;
            q.bGetDisPatMR = true;
            q.bGetUnArrangedInHosPatMR = true;
            q.strUserDeptCode = "D1";
            q.strCurrDeptCode = "D1";
            q.eDiagnosisType = IHDEnumDiagnosisType.ADMISSION_DIAGNOSIS;
            // The result lists are created before the call.
            IHDPatMrInfo mr = new IHDPatMrInfo();
            mr.clsListMRInfo = new IHDMRInfoList();
            mr.clsListBasicMRInfo = new IHDBasicMRInfoList();
            mr.clsListDischargedMRInfo = new IHDDischargedMRlist();
            mr.clsListUnArrangedInHospitalMRInfo = new IHDUnArrangedInHospitalPatMRList();
            mr.clsListRemindCaption = new IHDRemindCaptionList();
            mr.clsListPatDiagnosis = new IHDPatDiagnosisList();
            mr.clsListOutRemindCaption = new IHDRemindCaptionList();
            mr.clsListOutPatDiagnosis = new IHDPatDiagnosisList();
            // Expected results: P1 as doc's in-hospital patient with bed label 01; Wang (P3) from
            // the record request; P3 discharged from D1; and P4, still being transferred, as
            // unarranged from D1. Reminders and diagnoses split into in-hospital (Blood, flu) and
            // discharged (Urine, cold).
            Assert.Equal(0, c.DoctorLogin(q, ref mr));
            Assert.Equal("P1 01", Assert.Single(mr.clsListMRInfo).clsBasicMRInfo.strPatientID + " " + mr.clsListMRInfo[0].strBedLabel);
            Assert.Equal("Wang", Assert.Single(mr.clsListBasicMRInfo).strName);
            Assert.Equal("D1", Assert.Single(mr.clsListDischargedMRInfo).strDeptDischargeFrom);
            Assert.Equal("P4 D1", Assert.Single(mr.clsListUnArrangedInHospitalMRInfo).clsBasicMRInfo.strPatientID + " " + mr.clsListUnArrangedInHospitalMRInfo[0].strDeptTransferingFrom);
            Assert.Equal("Blood", Assert.Single(mr.clsListRemindCaption).strRemindCaption);
            Assert.Equal("Urine", Assert.Single(mr.clsListOutRemindCaption).strRemindCaption);
            Assert.Equal("flu", Assert.Single(mr.clsListPatDiagnosis).strDiagDesc);
            Assert.Equal("cold", Assert.Single(mr.clsListOutPatDiagnosis).strDiagDesc);
            // Study records are still requested, but without a requesting doctor, so the call
            // faults.
            q.strStuReqDoctorID = null;
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strDoctorID", T.Fault(() => c.DoctorLogin(q, ref mr)));
        }
    }
}
