/*
 * Reads and writes operation_schedule rows keyed by patient_id, visit_id and schedule_id, and also
 * reads the operation note list. InsertOperationSchedule does not generate schedule_id; it writes
 * the value found in nScheduleID, and GetMaxOperationScheduleId is what computes the next free
 * number for a visit. Schedules are counted either per visit here or, for a query object, through
 * LANNEVELOperationListDAO on the same session. The status lookup turns a list of ids into
 * SCHEDULED entries for those that have a schedule row.
 */
using System;
using System.Collections.Generic;
using DataDeal.IHDOperationTreat;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationScheduleDAO：数据访问
    /// </summary>
    public class OperationScheduleDAO : DAOBase
    {
        /// <summary>
        /// The session goes to DAOBase; every query here runs on it, and the
        /// LANNEVELOperationListDAO built below uses m_clsSession.
        /// </summary>
        public OperationScheduleDAO(ISession session) : base(session) { }

        /// <summary>
        /// 手术注意事项，按序号排序
        /// </summary>
        public int GetNoteonOperation(ref List<string> strListNote)
        {
            // Only the note column is selected; each row becomes one string in the list, in
            // serial_no order.
            return Fill(strListNote, Sql("SELECT note FROM operation_note ORDER BY serial_no"), clsRow => ReadString(clsRow, "note"));
        }

        /// <summary>
        /// 符合条件的手术预约个数
        /// </summary>
        public int GetPatScheduleOperOrderCount(IHDPatOperationQry clsPatOperationQry)
        {
            // Counting is delegated to a new LANNEVELOperationListDAO on this DAO's m_clsSession,
            // with true as the first argument and the query object forwarded unchanged.
            return new LANNEVELOperationListDAO(m_clsSession).CountOperation(true, clsPatOperationQry);
        }

        /// <summary>
        /// 一次住院的下一个空闲预约号（已有最大号加一）
        /// </summary>
        public int GetMaxOperationScheduleId(string strPatientID, int nVisitID, ref int nScheduleID)
        {
            // COALESCE turns the MAX over no rows into 0, so a visit with no schedules gets 1; a
            // visit that already has schedule_id 1, 2 and 5 gets 6, and gaps below the maximum are
            // not reused. Convert.ToInt32 turns the scalar object into an int.
            nScheduleID = Convert.ToInt32(Scalar(Sql("SELECT COALESCE(MAX(schedule_id), 0) + 1 FROM operation_schedule"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id").SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID)));
            // The return value is always 1; the computed number reaches the caller only through
            // nScheduleID.
            return 1;
        }

        /// <summary>
        /// 插入手术预约
        /// </summary>
        public int InsertOperationSchedule(IHDOperationApply clsOperationApply)
        {
            // Each column in the list has a named parameter of the same name bound below, so
            // adding or removing a column means changing the column list, the VALUES list and the
            // SetParam chain together. schedule_id is written exactly as supplied in nScheduleID,
            // and the method returns what Execute returns.
            return Execute(Sql("INSERT INTO operation_schedule (patient_id, visit_id, schedule_id, dept_stayed, schedule_date_time, operating_room,"
                + " operating_room_no, sequence, diag_before_operation, patient_condition, operation_scale, isolation_indicator, operating_dept,"
                + " surgeon, first_assistant, second_assistant, third_assistant, fourth_assistant, anesthesia_method, anesthesia_doctor,"
                + " anesthesia_assistant, blood_tran_doctor, first_operation_nurse, second_operation_nurse, first_supply_nurse, second_supply_nurse,"
                + " notes_on_operation, req_date_time, ack_indicator, entered_by, bed_no) VALUES (:patient_id, :visit_id, :schedule_id, :dept_stayed,"
                + " :schedule_date_time, :operating_room, :operating_room_no, :sequence, :diag_before_operation, :patient_condition, :operation_scale,"
                + " :isolation_indicator, :operating_dept, :surgeon, :first_assistant, :second_assistant, :third_assistant, :fourth_assistant,"
                + " :anesthesia_method, :anesthesia_doctor, :anesthesia_assistant, :blood_tran_doctor, :first_operation_nurse, :second_operation_nurse,"
                + " :first_supply_nurse, :second_supply_nurse, :notes_on_operation, :req_date_time, :ack_indicator, :entered_by, :bed_no)")
                .SetParam("patient_id", clsOperationApply.strPatientID).SetParam("visit_id", clsOperationApply.nVisitID).SetParam("schedule_id", clsOperationApply.nScheduleID).SetParam("dept_stayed", clsOperationApply.strDeptStayed)
                .SetParam("schedule_date_time", clsOperationApply.dtScheduleDateTime).SetParam("operating_room", clsOperationApply.strOperatingRoom).SetParam("operating_room_no", clsOperationApply.strOperatingRoomNo)
                .SetParam("sequence", clsOperationApply.nSequence).SetParam("diag_before_operation", clsOperationApply.strDiagBeforeOperation).SetParam("patient_condition", clsOperationApply.strPatientCondition)
                .SetParam("operation_scale", clsOperationApply.strOperationScale).SetParam("isolation_indicator", clsOperationApply.eIsolationIndicator).SetParam("operating_dept", clsOperationApply.strOperatingDept)
                .SetParam("surgeon", clsOperationApply.strSurgeon).SetParam("first_assistant", clsOperationApply.strFirstAssistant).SetParam("second_assistant", clsOperationApply.strSecondAssistant)
                .SetParam("third_assistant", clsOperationApply.strThirdAssistant).SetParam("fourth_assistant", clsOperationApply.strFourthAssistant).SetParam("anesthesia_method", clsOperationApply.strAnesthesiaMethod)
                .SetParam("anesthesia_doctor", clsOperationApply.strAnesthesiaDoctor).SetParam("anesthesia_assistant", clsOperationApply.strAnesthesiaAssistant)
                .SetParam("blood_tran_doctor", clsOperationApply.strBloodTranDoctor).SetParam("first_operation_nurse", clsOperationApply.strFirstOperationNurse)
                .SetParam("second_operation_nurse", clsOperationApply.strSecondOperationNurse).SetParam("first_supply_nurse", clsOperationApply.strFirstSupplyNurse)
                .SetParam("second_supply_nurse", clsOperationApply.strSecondSupplyNurse).SetParam("notes_on_operation", clsOperationApply.strNotesOnOperation).SetParam("req_date_time", clsOperationApply.dtReqDateTime)
                .SetParam("ack_indicator", clsOperationApply.bAckIndicator).SetParam("entered_by", clsOperationApply.strEnteredBy).SetParam("bed_no", clsOperationApply.nBedNo));
        }

        /// <summary>
        /// 删除一个手术预约
        /// </summary>
        public int DeleteOperationSchedule(string strPatientID, int nVisitID, int nScheduleID)
        {
            // All three key columns must match, so only the one schedule with that patient, visit
            // and number is targeted; Execute's result is returned.
            return Execute(Sql("DELETE FROM operation_schedule WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :schedule_id")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID).SetParam("schedule_id", nScheduleID));
        }

        /// <summary>
        /// 一次住院的手术预约个数
        /// </summary>
        public int GetOperationScheduleCount(string strPatientID, int nVisitID)
        {
            // count(*) yields 0 for a visit with no schedules, so the scalar needs no null
            // handling before Convert.ToInt32.
            return Convert.ToInt32(Scalar(Sql("SELECT count(*) FROM operation_schedule WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID)));
        }

        /// <summary>
        /// 给定的各手术中有预约者，其状态为 SCHEDULED；返回找到的个数
        /// </summary>
        public int GetOperationScheduleResultStatusList(IHDOperationOperIdInfoList clsListOperId, ref IHDOperationResultStatusInfoList clsList)
        {
            int nCount = 0;
            // The output list is cleared first so entries from an earlier use of the same list do
            // not mix into this result; Append then adds to it once per id.
            clsList.Clear();
            // One query runs per id, so an id listed twice in the input is looked up twice.
            foreach (IHDOperationOperIdInfo clsOperationOperIdInfo in clsListOperId)
            {
                // nOperID from the input is matched against schedule_id, and nCount sums what
                // Append returns. For example, three ids of which two have a schedule row leave
                // two entries in clsList.
                nCount += Append(clsList, Sql("SELECT patient_id, visit_id, schedule_id FROM operation_schedule"
                    + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :schedule_id")
                    .SetParam("patient_id", clsOperationOperIdInfo.strPatientID).SetParam("visit_id", clsOperationOperIdInfo.nVisitID).SetParam("schedule_id", clsOperationOperIdInfo.nOperID), clsRow =>
                {
                    IHDOperationResultStatusInfo clsOperationResultStatusInfo = new IHDOperationResultStatusInfo();
                    clsOperationResultStatusInfo.strPatientID = ReadString(clsRow, "patient_id");
                    clsOperationResultStatusInfo.nVisitID = ReadInt(clsRow, "visit_id");
                    clsOperationResultStatusInfo.nOperID = ReadInt(clsRow, "schedule_id");
                    // The status is set to SCHEDULED for each row found rather than read from a
                    // column; the query only shows that a schedule row exists.
                    clsOperationResultStatusInfo.eOperationResultStatus = IHDEnumOperationResultStatus.SCHEDULED;
                    return clsOperationResultStatusInfo;
                });
            }
            return nCount;
        }
    }
}
