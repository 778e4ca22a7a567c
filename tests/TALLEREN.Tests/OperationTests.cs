/*
 * Integration tests that drive IOperationService against seeded database tables. Seed empties the
 * operation, patient, bed and reminder tables and inserts one performed operation and one
 * scheduled operation for P1. Each test then calls service methods and checks the returned codes
 * and rows, and uses UPDATE statements that assign a column to itself to check which rows remain.
 * Most read methods return 0 when rows are found and 1 when none are. Invalid input surfaces as a
 * fault whose text each test compares. Every test reseeds the same tables, so the tests depend on
 * running one at a time.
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
    /// The attribute puts this class in the xUnit collection named host, and xUnit runs the tests
    /// of one collection one after another. Seed deletes and refills shared tables, so that serial
    /// order matters.
    /// </summary>
    [Collection("host")]
    public class OperationTests
    {
        /// <summary>
        /// Base time for the seed data. The performed operation is scheduled at MAR1 and starts one
        /// hour later, and the scheduled one is a day later. Date filters in the tests are offsets
        /// from it.
        /// </summary>
        private static readonly DateTime MAR1 = new DateTime(2026, 3, 1, 9, 0, 0);

        /// <summary>
        /// Each test builds a fresh service client by naming the interface together with the
        /// concrete OperationService type.
        /// </summary>
        private static IOperationService Client()
        {
            return T.Client<IOperationService>(typeof(OperationService));
        }

        /// <summary>
        /// P1 (bed 01) and P2 (bed 02) in hospital in D1/W1, visit 1. P1 has operation 1 performed (Appendectomy) and
        /// operation 2 scheduled (Hernia).
        /// </summary>
        private static void Seed()
        {
            // Deletes from every table the tests touch, including operation_apply,
            // operation_report, media_dict, remind and doctor_orders, which only some tests fill.
            // This keeps rows from an earlier test out of later counts and orderings.
            T.Sql("DELETE FROM pat_master_index; DELETE FROM pats_in_hospital; DELETE FROM dept_dict; DELETE FROM bed_rec; DELETE FROM operation;"
                + " DELETE FROM operation_master; DELETE FROM operation_name; DELETE FROM operation_schedule; DELETE FROM scheduled_operation_name;"
                + " DELETE FROM operation_apply; DELETE FROM operation_report; DELETE FROM media_dict; DELETE FROM remind; DELETE FROM doctor_orders");
            T.Sql("INSERT INTO pat_master_index (patient_id, inp_no, name, sex, date_of_birth, charge_type) VALUES"
                + " ('P1', 'I1', 'Zhang', 'M', '1980-01-01', 'Self'), ('P2', 'I2', 'Li', 'F', '1990-05-05', NULL)");
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, dept_code, bed_no, diagnosis, total_costs) VALUES"
                + " ('P1', 1, 'W1', 'D1', 1, 'Flu', 12.5), ('P2', 1, 'W1', 'D1', 2, 'Cold', NULL)");
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name) VALUES ('D1', 'Medicine'), ('OR1', 'Theatre')");
            T.Sql("INSERT INTO bed_rec (ward_code, bed_no, bed_label) VALUES ('W1', 1, '01'), ('W1', 2, '02')");
            // oper_id 1 is the performed operation. The tests expect its stored status and class
            // to come back as OPERATION_END and NORMAL_OPERATION, req_by R1 as strReqBy, and
            // start_date_time (MAR1 plus one hour) as the summary start date.
            T.Sql("INSERT INTO operation_master (patient_id, visit_id, oper_id, dept_stayed, schedule_date_time, operating_room, surgeon, req_by,"
                + " oper_result_status, start_date_time, operation_class) VALUES ('P1', 1, 1, 'D1', @p0, 'OR1', 'S1', 'R1', 50, @p1, 49)", MAR1, MAR1.AddHours(1));
            T.Sql("INSERT INTO operation_name (patient_id, visit_id, oper_id, operation_no, operation, operation_code, operation_scale, wound_grade)"
                + " VALUES ('P1', 1, 1, 1, 'Appendectomy', 'A1', 'L', 'I')");
            // schedule_id 2 differs from oper_id 1 because order searches report master rows and
            // schedules side by side under that number, as ids 1 then 2. entered_by E1 is what
            // GetOperationExpInfo reports as strReqBy for a schedule.
            T.Sql("INSERT INTO operation_schedule (patient_id, visit_id, schedule_id, dept_stayed, schedule_date_time, operating_room, surgeon, entered_by,"
                + " ack_indicator) VALUES ('P1', 1, 2, 'D1', @p0, 'OR1', 'S1', 'E1', true)", MAR1.AddDays(1));
            T.Sql("INSERT INTO scheduled_operation_name (patient_id, visit_id, schedule_id, operation_no, operation) VALUES ('P1', 1, 2, 1, 'Hernia')");
        }

        /// <summary>
        /// Query for P1 with the given statuses. Through params, Qry() yields an empty status list,
        /// while Qry(null) passes a null array and leaves eListOperResultStatus null. The tests
        /// rely on the difference: an empty list finds nothing in SearchPatOperOrder, but a null
        /// one returns all three records from GetPatOperOrderList.
        /// </summary>
        private static IHDPatOperationQry Qry(params IHDEnumOperationResultStatus[] status)
        {
            IHDPatOperationQry q = new IHDPatOperationQry();
            q.strPatientID = "P1";
            q.eListOperResultStatus = status == null ? null : new List<IHDEnumOperationResultStatus>(status);
            return q;
        }

        [Fact]
        public void Patient_operation_info_is_inserted_summarised_and_deleted()
        {
            Seed();
            IOperationService c = Client();
            IHDPatOperationInfoList list = new IHDPatOperationInfoList
            {
                new IHDPatOperationInfo { strPatientID = "P2", nVisitID = 1, nOperationNo = 1, strOperationDesc = "Biopsy" },
                new IHDPatOperationInfo { strPatientID = "P2", nVisitID = 1, nOperationNo = 2, strOperationDesc = "Suture" }
            };
            // Inserts both rows for P2. GetPatOperInfo then returns them in operation-number
            // order.
            Assert.Equal(0, c.InsertPatOperInfoList(list));
            IHDPatOperationInfoList got = new IHDPatOperationInfoList();
            Assert.Equal(0, c.GetPatOperInfo("P2", 1, ref got));
            Assert.Equal(new[] { "Biopsy", "Suture" }, got.ConvertAll(x => x.strOperationDesc));
            // Deletion is keyed by patient, visit and operation number, so only Suture (no. 2)
            // goes and Biopsy stays.
            Assert.Equal(0, c.DeletePatOperInfo(new IHDPatOperationInfo { strPatientID = "P2", nVisitID = 1, nOperationNo = 2 }));
            got = new IHDPatOperationInfoList();
            Assert.Equal(0, c.GetPatOperInfo("P2", 1, ref got));
            Assert.Equal("Biopsy", Assert.Single(got).strOperationDesc);
            got = new IHDPatOperationInfoList();
            // An unknown patient yields 1 rather than a fault.
            Assert.Equal(1, c.GetPatOperInfo("P9", 1, ref got));

            // one bad record rolls back the whole list
            list = new IHDPatOperationInfoList
            {
                new IHDPatOperationInfo { strPatientID = "P2", nVisitID = 1, nOperationNo = 3 },
                new IHDPatOperationInfo { strPatientID = "P2", nOperationNo = 4 }
            };
            // The second record lacks nVisitID and the fault names that field. The check that
            // follows shows that operation 3 from the first record was not kept either.
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: nVisitID", T.Fault(() => c.InsertPatOperInfoList(list)));
            got = new IHDPatOperationInfoList();
            c.GetPatOperInfo("P2", 1, ref got);
            Assert.Single(got);
            // An empty info is rejected on strPatientID.
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strPatientID", T.Fault(() => c.DeletePatOperInfo(new IHDPatOperationInfo())));

            IHDPatOperationInfoSummaryList sum = new IHDPatOperationInfoSummaryList();
            // The summary covers only P1's performed operation (master plus name row) and leaves
            // out the scheduled Hernia. Exactly one entry comes back, carrying surgeon S1 and the
            // start time MAR1 plus one hour.
            Assert.Equal(0, c.GetPatOperInfoSummary("P1", 1, ref sum));
            IHDPatOperationInfoSummary s = Assert.Single(sum);
            Assert.Equal(1, s.nOperationID);
            Assert.Equal("Appendectomy", s.strOperation);
            Assert.Equal("S1", s.strSurgeon);
            Assert.Equal(MAR1.AddHours(1), s.dtOperationStartDate);
            sum = new IHDPatOperationInfoSummaryList();
            // P2 has operation names but no operation_master row, so its summary is empty and the
            // call returns 1.
            Assert.Equal(1, c.GetPatOperInfoSummary("P2", 1, ref sum));
        }

        [Fact]
        public void Apply_patient_list_holds_the_in_patients_of_a_dept_and_ward()
        {
            Seed();
            IOperationService c = Client();
            IHDPatOperApplyList list = new IHDPatOperApplyList();
            // Lists the in-hospital patients of dept D1 and ward W1, P1 then P2, with name from
            // pat_master_index, total_costs and bed number joined in.
            Assert.Equal(0, c.GetOperApplyPatList("D1", "W1", ref list));
            Assert.Equal(new[] { "P1", "P2" }, list.ConvertAll(x => x.strPatientID));
            Assert.Equal("Zhang", list[0].strName);
            Assert.Equal(12.5, list[0].dTotalCost);
            Assert.Equal(2, list[1].nBedNO);
            list = new IHDPatOperApplyList();
            // A department with no in-hospital patient returns 1, and the null ward causes no
            // fault.
            Assert.Equal(1, c.GetOperApplyPatList("D9", null, ref list));
        }

        [Fact]
        public void Operation_applies_are_inserted_saved_with_orders_and_cancelled()
        {
            Seed();
            IOperationService c = Client();
            IHDActIndexInfoList infos = new IHDActIndexInfoList();
            IHDOperationApply apply = new IHDOperationApply
            {
                strPatientID = "P2", nVisitID = 1, bAckIndicator = true, strSurgeon = "S2",
                clsListScheduleOperationName = new IHDScheduleOperationNameList
                {
                    new IHDScheduleOperationName { strPatientID = "P2", nVisitID = 1, nOperationNo = 1, strOperation = "Op A" },
                    new IHDScheduleOperationName { strPatientID = "P2", nVisitID = 1, nOperationNo = 2, strOperation = "Op B" }
                }
            };
            IHDActIndexTempList acts = new IHDActIndexTempList { new IHDActIndexTemp { strObjectId = "P2", nVisitID = 1 } };
            // P2 has no schedule yet, so the insert assigns schedule id 1 and writes it back into
            // apply. bAckIndicator comes back false even though it was passed as true.
            Assert.Equal(0, c.InsertOperationApply(ref apply, acts, ref infos));
            Assert.Equal(1, apply.nScheduleID);
            Assert.False(apply.bAckIndicator);
            int nCount = 0;
            Assert.Equal(0, c.GetOperationScheduleCount("P2", 1, ref nCount));
            Assert.Equal(1, nCount);
            IHDOperationExpInfo exp = null;
            // The final true asks for the scheduled record, and its appointed names come back in
            // operation-number order.
            Assert.Equal(0, c.GetOperationExpInfo("P2", 1, 1, true, ref exp));
            Assert.Equal(new[] { "Op A", "Op B" }, exp.clslistOperationAppoint.ConvertAll(x => x.strOperation));

            // Two reminders for P2. Only R1 is named by an order act below, so the save should
            // affect R1 and leave R2.
            T.Sql("INSERT INTO remind (patient_id, visit_id, remind_index) VALUES ('P2', 1, 'R1'), ('P2', 1, 'R2')");
            IHDOperationApply apply2 = new IHDOperationApply
            {
                strPatientID = "P2", nVisitID = 1, clsListScheduleOperationName = new IHDScheduleOperationNameList
                {
                    new IHDScheduleOperationName { strPatientID = "P2", nVisitID = 1, nOperationNo = 1, strOperation = "Op C" }
                }
            };
            IHDDocOrderList orders = new IHDDocOrderList
            {
                new IHDDocOrder { strPatientID = "P2", nVisitID = 1, nOrderNo = 1, nOrderSubNo = 1, strOrderText = "Prepare for Op C" }
            };
            IHDActIndexTempList orderActs = new IHDActIndexTempList
            {
                new IHDActIndexTemp { strObjectId = "P2", nVisitID = 1, strQryIndex1 = "R1" },
                new IHDActIndexTemp { strObjectId = "P2", nVisitID = 1 }
            };
            IHDActIndexInfoList orderInfos = new IHDActIndexInfoList();
            // Saves a second apply together with a doctor order in one call. The new schedule
            // takes id 2 because id 1 is already taken.
            Assert.Equal(0, c.SaveOperationApplyAndOrderList(ref apply2, new IHDActIndexTempList(), ref infos, orders, orderActs, ref orderInfos));
            Assert.Equal(2, apply2.nScheduleID);
            // The self-assigning UPDATE changes nothing, so the asserted 1 stands for the one
            // doctor order written by the save.
            Assert.Equal(1, T.Sql("UPDATE doctor_orders SET order_text = order_text WHERE patient_id = 'P2' AND order_text = 'Prepare for Op C'"));
            // R1, named by the first order act's strQryIndex1, no longer matches. R2, which no act
            // names, is still there.
            Assert.Equal(0, T.Sql("UPDATE remind SET visit_id = 1 WHERE remind_index = 'R1'"));
            Assert.Equal(1, T.Sql("UPDATE remind SET visit_id = 1 WHERE remind_index = 'R2'"));

            bool bSucceed = false;
            // Cancelling schedule 1 sets bSucceed and removes its scheduled_operation_name rows,
            // leaving only schedule 2 in the count.
            Assert.Equal(0, c.CancelPatOperOrder("P2", 1, 1, ref bSucceed, new IHDActIndexTempList(), ref infos));
            Assert.True(bSucceed);
            Assert.Equal(0, T.Sql("UPDATE scheduled_operation_name SET operation = operation WHERE patient_id = 'P2' AND schedule_id = 1"));
            c.GetOperationScheduleCount("P2", 1, ref nCount);
            Assert.Equal(1, nCount);
            // Cancelling the same schedule a second time faults with a message naming schedule
            // number 1.
            Assert.Equal("IHDWSException: 手术序号为:1的手术预约信息不存在.",
                T.Fault(() => c.CancelPatOperOrder("P2", 1, 1, ref bSucceed, new IHDActIndexTempList(), ref infos)));

            // An apply without nVisitID is rejected by both the insert and the save, with the same
            // message.
            IHDOperationApply noVisit = new IHDOperationApply { strPatientID = "P2", clsListScheduleOperationName = new IHDScheduleOperationNameList() };
            Assert.Equal("IHDWSException: clsOperationApply.nVisitID不允许为NULL", T.Fault(() => c.InsertOperationApply(ref noVisit, acts, ref infos)));
            Assert.Equal("IHDWSException: clsOperationApply.nVisitID不允许为NULL",
                T.Fault(() => c.SaveOperationApplyAndOrderList(ref noVisit, acts, ref infos, orders, orderActs, ref orderInfos)));
        }

        [Fact]
        public void Orders_and_schedules_are_searched_paged_and_counted()
        {
            Seed();
            IOperationService c = Client();
            int nPageCount = -1;
            IHDPatOperationOrderList list = new IHDPatOperationOrderList();
            IHDEnumOperationResultStatus P = IHDEnumOperationResultStatus.Performed, S = IHDEnumOperationResultStatus.Scheduled;
            // With all paging arguments zero, the search returns every match and leaves nPageCount
            // untouched at -1. The performed master row and the schedule come back as ids 1 and 2,
            // with statuses OPERATION_END and SCHEDULED.
            Assert.Equal(0, c.SearchPatOperOrder(0, 0, 0, ref nPageCount, Qry(S, P), ref list));
            Assert.Equal(new int?[] { 1, 2 }, list.ConvertAll(x => x.clsOperation.nOperID));
            Assert.Equal(new IHDEnumOperationResultStatus?[] { IHDEnumOperationResultStatus.OPERATION_END, IHDEnumOperationResultStatus.SCHEDULED },
                list.ConvertAll(x => x.clsOperation.eOperResultStatus));
            Assert.Equal("Zhang", list[0].strName);
            // The bed label comes from bed_rec. The room name comes from dept_dict, where OR1 is
            // listed.
            Assert.Equal("01", list[0].strBedLabel);
            Assert.Equal("Theatre", list[0].clsOperation.strOperationRoomName);
            Assert.Equal("Hernia", Assert.Single(list[1].clsOperation.clsListOperationName).strOperation);
            Assert.Equal(-1, nPageCount);
            // Qry() sends an empty status list, which matches nothing: the call returns 1 and the
            // list comes back empty.
            Assert.Equal(1, c.SearchPatOperOrder(0, 0, 0, ref nPageCount, Qry(), ref list));
            Assert.Empty(list);
            // In these paged calls nPageCount ends up as the third argument divided by the second
            // (3 / 1 = 3). The first argument picks the record: 1 gives operation 1 and 2 gives
            // operation 2.
            Assert.Equal(0, c.SearchPatOperOrder(1, 1, 3, ref nPageCount, Qry(P, IHDEnumOperationResultStatus.Cancelled), ref list));
            Assert.Equal(1, Assert.Single(list).clsOperation.nOperID);
            Assert.Equal(3, nPageCount);
            Assert.Equal(0, c.SearchPatOperOrder(2, 1, 3, ref nPageCount, Qry(P, IHDEnumOperationResultStatus.Cancelled), ref list));
            Assert.Equal(2, Assert.Single(list).clsOperation.nOperID);
            IHDPatOperationQry q = Qry(P, S);
            q.strListDeptStayed = new List<string> { "D2" };
            // No record is in dept D2, so the dept filter alone empties the result.
            Assert.Equal(1, c.SearchPatOperOrder(0, 0, 0, ref nPageCount, q, ref list));
            q = Qry(P, S);
            // From MAR1 plus 12 hours, only schedule 2 (MAR1 plus one day) qualifies, because
            // operation 1 was scheduled at MAR1.
            q.dtScheduledDateTimeFrom = MAR1.AddHours(12);
            q.strWardCode = "W1";
            c.SearchPatOperOrder(0, 0, 0, ref nPageCount, q, ref list);
            Assert.Equal(2, Assert.Single(list).clsOperation.nOperID);

            // A third schedule for P1 with only room and time set. The later counts include it.
            T.Sql("INSERT INTO operation_schedule (patient_id, visit_id, schedule_id, operating_room, schedule_date_time) VALUES ('P1', 1, 3, 'A0', @p0)", MAR1.AddDays(5));
            // Only schedules come back (3 and 2), not the performed operation 1. Schedule 3 comes
            // before schedule 2, and this happens despite the empty status list.
            Assert.Equal(0, c.SearchOperSchedule(Qry(), ref list));
            Assert.Equal(new int?[] { 3, 2 }, list.ConvertAll(x => x.clsOperation.nOperID));

            int nCount = 0;
            // The same null-status query gives different counts. GetPatOperOrderCount reports 2,
            // and filtered to Performed it returns 1 with a count of 0. SearchPatOperOrderCount
            // reports all 3 records, and 1 for Performed.
            Assert.Equal(0, c.GetPatOperOrderCount(Qry(null), ref nCount));
            Assert.Equal(2, nCount);
            nCount = 0;
            Assert.Equal(1, c.GetPatOperOrderCount(Qry(P), ref nCount));
            Assert.Equal(0, nCount);
            Assert.Equal(0, c.SearchPatOperOrderCount(Qry(null), ref nCount));
            Assert.Equal(3, nCount);
            Assert.Equal(0, c.SearchPatOperOrderCount(Qry(P), ref nCount));
            Assert.Equal(1, nCount);

            IHDOperationList ops = new IHDOperationList();
            // Without a status filter, all three records come back by id.
            Assert.Equal(0, c.GetPatOperOrderList(0, 0, 0, ref nPageCount, Qry(null), ref ops));
            Assert.Equal(new int?[] { 1, 2, 3 }, ops.ConvertAll(x => x.nOperID));
            Assert.Equal(0, c.GetPatOperOrderList(2, 1, 3, ref nPageCount, Qry(null), ref ops));
            Assert.Equal(2, Assert.Single(ops).nOperID);
            // Filtered to Scheduled, records 2 and 3 remain. Arguments (2, 1, 2) return record 3
            // and set nPageCount to 2 / 1 = 2, so asking for position 3 returns 1.
            Assert.Equal(0, c.GetPatOperOrderList(2, 1, 2, ref nPageCount, Qry(S), ref ops));
            Assert.Equal(3, Assert.Single(ops).nOperID);
            Assert.Equal(2, nPageCount);
            Assert.Equal(1, c.GetPatOperOrderList(3, 1, 2, ref nPageCount, Qry(S), ref ops));

            // P1 now has schedules 2 and 3. An unknown patient returns 1 and sets the count to 0.
            Assert.Equal(0, c.GetOperationScheduleCount("P1", 1, ref nCount));
            Assert.Equal(2, nCount);
            Assert.Equal(1, c.GetOperationScheduleCount("P9", 1, ref nCount));
            Assert.Equal(0, nCount);
        }

        [Fact]
        public void Ward_applies_become_schedules()
        {
            Seed();
            IOperationService c = Client();
            // An apply row for P2 schedule 1, matching the entry passed to
            // AddOperationScheduleList.
            T.Sql("INSERT INTO operation_apply (patient_id, visit_id, schedule_id, diagnosis, operation) VALUES ('P2', 1, 1, 'Cold', 'Op X')");
            IHDFZOperationApplyList list = new IHDFZOperationApplyList
            {
                new IHDFZOperationApply { strPatientID = "P2", nVisitID = 1, nScheduleID = 1, strDiagnosis = "Cold", strOperation = "Op X", strOperationScale = "M", strSurgeon = "S2" }
            };
            // Turns the apply into an operation schedule. The unfiltered probe on operation_apply
            // then matches no row, so the apply row is gone.
            Assert.Equal(0, c.AddOperationScheduleList(list));
            Assert.Equal(0, T.Sql("UPDATE operation_apply SET xh = xh"));
            IHDOperationExpInfo exp = null;
            // The schedule carries the surgeon, scale and operation from the apply entry.
            Assert.Equal(0, c.GetOperationExpInfo("P2", 1, 1, true, ref exp));
            Assert.Equal("S2", exp.strSurgeon);
            Assert.Equal("M", exp.strOperationScale);
            Assert.Equal("Op X", Assert.Single(exp.clslistOperationAppoint).strOperation);
            // strDiagnosis is stored as diag_before_operation on the new schedule.
            Assert.Equal(1, T.Sql("UPDATE operation_schedule SET sequence = 1 WHERE patient_id = 'P2' AND diag_before_operation = 'Cold'"));

            T.Sql("INSERT INTO operation_apply (patient_id, visit_id, schedule_id) VALUES ('P2', 1, 5)");
            list = new IHDFZOperationApplyList { new IHDFZOperationApply { strPatientID = "P2", nScheduleID = 5 } };
            // An entry without nVisitID faults. The apply row for schedule 5 still matches
            // afterwards, so the failed call removed nothing.
            Assert.Equal("IHDWSException: info.nVisitID不允许为NULL", T.Fault(() => c.AddOperationScheduleList(list)));
            Assert.Equal(1, T.Sql("UPDATE operation_apply SET xh = xh"));
        }

        [Fact]
        public void Expense_info_operation_info_scale_status_and_master_date_read_what_was_performed()
        {
            Seed();
            IOperationService c = Client();
            IHDOperationExpInfo exp = null;
            // false reads the performed operation from operation_master: status, class and req_by
            // R1, plus its executed operation names.
            Assert.Equal(0, c.GetOperationExpInfo("P1", 1, 1, false, ref exp));
            Assert.Equal(IHDEnumOperationResultStatus.OPERATION_END, exp.eOperResultStatus);
            Assert.Equal(IHDEnumOperationClass.NORMAL_OPERATION, exp.eOperationClass);
            Assert.Equal("R1", exp.strReqBy);
            Assert.Equal("Appendectomy", Assert.Single(exp.clslistOperationExecuted).strOperation);
            // true reads schedule 2 instead, and strReqBy now comes from entered_by (E1).
            Assert.Equal(0, c.GetOperationExpInfo("P1", 1, 2, true, ref exp));
            Assert.Equal(IHDEnumOperationResultStatus.SCHEDULED, exp.eOperResultStatus);
            Assert.Equal("E1", exp.strReqBy);
            // There is no performed operation 2, so asking for it with false returns 1.
            Assert.Equal(1, c.GetOperationExpInfo("P1", 1, 2, false, ref exp));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strPID", T.Fault(() => c.GetOperationExpInfo(null, 1, 1, true, ref exp)));

            IHDOperationNamePerformed info = null;
            // The operation number comes back as the string "1", with code A1. P2 has no performed
            // operation and gets 1.
            Assert.Equal(0, c.GetOperationInfo("P1", 1, ref info));
            Assert.Equal("1", info.strOperationNo);
            Assert.Equal("A1", info.strOperationCode);
            Assert.Equal(1, c.GetOperationInfo("P2", 1, ref info));
            string strOperation = "-", strScale = "-";
            // Reads the name and scale of P1's performed operation. The "-" starting values show
            // that both are overwritten.
            Assert.Equal(0, c.GetOperationAndScale("P1", 1, ref strOperation, ref strScale));
            Assert.Equal(new[] { "Appendectomy", "L" }, new[] { strOperation, strScale });
            Assert.Equal(1, c.GetOperationAndScale("P2", 1, ref strOperation, ref strScale));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strPatientId", T.Fault(() => c.GetOperationAndScale(null, 1, ref strOperation, ref strScale)));

            IHDOperationOperIdInfoList ids = new IHDOperationOperIdInfoList
            {
                new IHDOperationOperIdInfo { strPatientID = "P1", nVisitID = 1, nOperID = 2 },
                new IHDOperationOperIdInfo { strPatientID = "P1", nVisitID = 1, nOperID = 1 },
                new IHDOperationOperIdInfo { strPatientID = "P1", nVisitID = 1, nOperID = 9 }
            };
            IHDOperationResultStatusInfoList status = new IHDOperationResultStatusInfoList();
            // Ids are requested as 2, 1, 9. The result is ordered 1, 2, and the unknown 9 is
            // dropped rather than causing a fault.
            Assert.Equal(0, c.GetOperationResultStatusList(ids, ref status));
            Assert.Equal(new int?[] { 1, 2 }, status.ConvertAll(x => x.nOperID));
            Assert.Equal(new IHDEnumOperationResultStatus?[] { IHDEnumOperationResultStatus.OPERATION_END, IHDEnumOperationResultStatus.SCHEDULED },
                status.ConvertAll(x => x.eOperationResultStatus));
            status = new IHDOperationResultStatusInfoList();
            // An empty id list returns 1.
            Assert.Equal(1, c.GetOperationResultStatusList(new IHDOperationOperIdInfoList(), ref status));

            DateTime dt = DateTime.MinValue;
            // The window from the start of MAR1's day to 30 days after MAR1 contains P1's
            // operation, and dt receives its start time, MAR1 plus one hour.
            Assert.Equal(0, c.GetOperationMasterDate("P1", 1, MAR1.Date, MAR1.AddDays(30), ref dt));
            Assert.Equal(MAR1.AddHours(1), dt);
            dt = DateTime.MinValue;
            // From MAR1 plus one day nothing qualifies: the call returns 1 and dt keeps MinValue.
            Assert.Equal(1, c.GetOperationMasterDate("P1", 1, MAR1.AddDays(1), MAR1.AddDays(30), ref dt));
            Assert.Equal(DateTime.MinValue, dt);
        }

        [Fact]
        public void Reports_new_numbers_and_pdf_path()
        {
            Seed();
            IOperationService c = Client();
            // Media M1 supplies the media type and the user, password, host and port from which
            // report paths are built.
            T.Sql("INSERT INTO media_dict (media_name, media_type, host_name, port, user_name, user_pwd) VALUES ('M1', 'FTP', 'h', '21', 'u', 'p')");
            // Report 100's item numbers are inserted out of order, 2 before 1, to show that the
            // result is sorted. Report 200 must not appear.
            T.Sql("INSERT INTO operation_report (operation_no, item_no, document_type, first_media_name, first_path) VALUES"
                + " ('100', 2, 'PDF', 'M1', '/a/b.pdf'), ('100', 1, 'PDF', 'M1', 'c.pdf'), ('200', 1, 'PDF', 'M1', 'd.pdf')");
            IHDOperationReportList list = new IHDOperationReportList();
            Assert.Equal(0, c.GetOperationReport("100", ref list));
            Assert.Equal(new int?[] { 1, 2 }, list.ConvertAll(x => x.nItemNo));
            // strFirstMediaName carries the media type, not the media name. strFirstPath combines
            // the media user, password, host and port with first_path.
            Assert.Equal("FTP", list[1].strFirstMediaName);
            Assert.Equal("ftp://u:p@h:21/a/b.pdf", list[1].strFirstPath);
            Assert.Null(list[1].strSecondMediaName);
            list = new IHDOperationReportList();
            // An unknown report number returns 1, and an empty one faults naming strOperationNo.
            Assert.Equal(1, c.GetOperationReport("999", ref list));
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strOperationNo", T.Fault(() => c.GetOperationReport("", ref list)));

            long l1 = 0, l2 = 0;
            Assert.Equal(0, c.FetchNewOperationNo(ref l1));
            Assert.Equal(0, c.FetchNewOperationNo(ref l2));
            // Two fetches in a row give consecutive numbers.
            Assert.Equal(l1 + 1, l2);

            string strPdfPath = null;
            Assert.Equal(0, c.GetPdfPath(ref strPdfPath));
            Assert.Equal("pdf", strPdfPath);
        }

        [Fact]
        public void In_hospital_operations_pair_patients_with_applies_and_are_saved()
        {
            Seed();
            IOperationService c = Client();
            // Three applies. P1 and P2 are in hospital and P9 is not. infect_station is NULL for
            // P1, empty for P9 and HBV for P2.
            T.Sql("INSERT INTO operation_apply (patient_id, visit_id, schedule_id, operating_room, surgeon, infect_station) VALUES"
                + " ('P1', 1, 1, 'OR1', 'S1', NULL), ('P9', 1, 1, NULL, NULL, ''), ('P2', 1, 1, NULL, NULL, 'HBV')");
            IHDPatAndOperationInfoList list = new IHDPatAndOperationInfoList();
            // With true, the result holds the applies of P1 and P9 but not P2's HBV apply. P9 has
            // no in-hospital record, so its basic info object is present but empty.
            Assert.Equal(0, c.GetInHospitalPatOperation(true, ref list));
            Assert.Equal(new[] { "P1", "P9" }, list.ConvertAll(x => x.clsFZOperationApply.strPatientID));
            Assert.Equal("Zhang", list[0].clsInPatBasicInfo.strName);
            Assert.Equal("Theatre", list[0].clsFZOperationApply.strOperatingRoomName);
            Assert.Null(list[1].clsInPatBasicInfo.strPatientID);
            list = new IHDPatAndOperationInfoList();
            // With false, the result starts from the in-hospital patients P1 and P2. P1's apply
            // (infect_station NULL) is not attached, while P2's HBV apply is.
            Assert.Equal(0, c.GetInHospitalPatOperation(false, ref list));
            Assert.Equal(new[] { "P1", "P2" }, list.ConvertAll(x => x.clsInPatBasicInfo.strPatientID));
            Assert.Null(list[0].clsFZOperationApply.strPatientID);
            Assert.Equal("HBV", list[1].clsFZOperationApply.strInfectStation);

            // del removes P9's apply. save updates P1's apply by its key and inserts one for P2
            // with no schedule id.
            IHDFZOperationApplyList del = new IHDFZOperationApplyList { new IHDFZOperationApply { strPatientID = "P9", nVisitID = 1, nScheduleID = 1 } };
            IHDFZOperationApplyList save = new IHDFZOperationApplyList
            {
                new IHDFZOperationApply { strPatientID = "P1", nVisitID = 1, nScheduleID = 1, nOperationNo = 7, strSurgeon = "S3" },
                new IHDFZOperationApply { strPatientID = "P2", nVisitID = 1, strSurgeon = "S4", strInfectStation = "HBV" }
            };
            // After the save, only P1 is listed under true, with the new surgeon and operation
            // number. P9 was deleted, and P2's new row carries HBV.
            Assert.Equal(0, c.SaveInhosPitalOperationList(del, save));
            list = new IHDPatAndOperationInfoList();
            c.GetInHospitalPatOperation(true, ref list);
            IHDFZOperationApply p1 = Assert.Single(list).clsFZOperationApply;
            Assert.Equal("S3", p1.strSurgeon);
            Assert.Equal(7, p1.nOperationNo);
            // The P2 entry, sent without a schedule id, was stored as schedule 2 with operation
            // number 1, since P2 already had schedule 1.
            Assert.Equal(1, T.Sql("UPDATE operation_apply SET xh = xh WHERE patient_id = 'P2' AND schedule_id = 2 AND operation_no = 1 AND surgeon = 'S4'"));

            save = new IHDFZOperationApplyList { new IHDFZOperationApply { strPatientID = "P1", nVisitID = 1, nScheduleID = 1 }, new IHDFZOperationApply { strPatientID = "P2" } };
            // The second entry has only a patient id and makes the call fault. The check after it
            // shows that P1's row still carries surgeon S3, although the first entry sent no
            // surgeon.
            Assert.StartsWith("System.InvalidOperationException", T.Fault(() => c.SaveInhosPitalOperationList(new IHDFZOperationApplyList(), save)));
            Assert.Equal(1, T.Sql("UPDATE operation_apply SET xh = xh WHERE patient_id = 'P1' AND surgeon = 'S3'"));
        }
    }
}
