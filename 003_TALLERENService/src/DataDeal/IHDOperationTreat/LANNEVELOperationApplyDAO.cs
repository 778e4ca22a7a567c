/*
 * Reads one operation schedule, keyed by patient, visit and schedule ID, together with its
 * scheduled operation names. The header query fills a local list through Fill. Only when it
 * returns rows is the first row stored in the caller's ref parameter and the second query run to
 * fill that object's name list. The return value is the header row count, not the number of names.
 */
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationApplyDAO：数据访问
    /// </summary>
    public class LANNEVELOperationApplyDAO : DAOBase
    {
        public LANNEVELOperationApplyDAO(ISession session) : base(session) { }

        /// <summary>
        /// 读一个手术预约及其手术名称；查到时换成读出的对象
        /// </summary>
        public int GetOperationSchedule(string strPatientID, int nVisitID, int nScheduleID, ref IHDOperationApply clsOperationApply)
        {
            // A local list is used so the caller's object is replaced only on a hit; with no match
            // clsOperationApply is left as passed in and 0 is returned.
            List<IHDOperationApply> clsList = new List<IHDOperationApply>();
            int nCount = Fill(clsList, Sql("SELECT * FROM operation_schedule WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :schedule_id")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID).SetParam("schedule_id", nScheduleID), clsRow =>
            {
                IHDOperationApply clsApply = new IHDOperationApply();
                clsApply.strPatientID = ReadString(clsRow, "patient_id");
                clsApply.nVisitID = ReadInt(clsRow, "visit_id");
                clsApply.nScheduleID = ReadInt(clsRow, "schedule_id");
                clsApply.strDeptStayed = ReadString(clsRow, "dept_stayed");
                clsApply.dtScheduleDateTime = ReadDateTime(clsRow, "schedule_date_time");
                clsApply.strOperatingRoom = ReadString(clsRow, "operating_room");
                clsApply.strOperatingRoomNo = ReadString(clsRow, "operating_room_no");
                clsApply.nSequence = ReadInt(clsRow, "sequence");
                clsApply.strDiagBeforeOperation = ReadString(clsRow, "diag_before_operation");
                clsApply.strPatientCondition = ReadString(clsRow, "patient_condition");
                clsApply.strOperationScale = ReadString(clsRow, "operation_scale");
                // isolation_indicator is turned into IHDEnumIsolationIndicator by ReadEnum rather
                // than kept as text.
                clsApply.eIsolationIndicator = ReadEnum<IHDEnumIsolationIndicator>(clsRow, "isolation_indicator");
                clsApply.strOperatingDept = ReadString(clsRow, "operating_dept");
                clsApply.strSurgeon = ReadString(clsRow, "surgeon");
                clsApply.strFirstAssistant = ReadString(clsRow, "first_assistant");
                clsApply.strSecondAssistant = ReadString(clsRow, "second_assistant");
                clsApply.strThirdAssistant = ReadString(clsRow, "third_assistant");
                clsApply.strFourthAssistant = ReadString(clsRow, "fourth_assistant");
                clsApply.strAnesthesiaMethod = ReadString(clsRow, "anesthesia_method");
                clsApply.strAnesthesiaDoctor = ReadString(clsRow, "anesthesia_doctor");
                clsApply.strAnesthesiaAssistant = ReadString(clsRow, "anesthesia_assistant");
                clsApply.strBloodTranDoctor = ReadString(clsRow, "blood_tran_doctor");
                clsApply.strFirstOperationNurse = ReadString(clsRow, "first_operation_nurse");
                clsApply.strSecondOperationNurse = ReadString(clsRow, "second_operation_nurse");
                clsApply.strFirstSupplyNurse = ReadString(clsRow, "first_supply_nurse");
                clsApply.strSecondSupplyNurse = ReadString(clsRow, "second_supply_nurse");
                clsApply.strNotesOnOperation = ReadString(clsRow, "notes_on_operation");
                clsApply.dtReqDateTime = ReadDateTime(clsRow, "req_date_time");
                // A null ack_indicator is read as false.
                clsApply.bAckIndicator = (bool?)ReadValue(clsRow, "ack_indicator") ?? false;
                clsApply.strEnteredBy = ReadString(clsRow, "entered_by");
                clsApply.nBedNo = ReadInt(clsRow, "bed_no");
                // The name list is created empty here so it is never null: with no name rows it
                // stays empty, and the second Fill below has a list to add to.
                clsApply.clsListScheduleOperationName = new IHDScheduleOperationNameList();
                return clsApply;
            });
            // If several header rows share the same keys, only the first is used, yet nCount still
            // counts them all; for example, two rows give a return of 2 and one filled object.
            if (nCount > 0)
            {
                clsOperationApply = clsList[0];
                // Names use the same three keys and are sorted by operation_no, so the list
                // follows operation order; this Fill's own count is not returned.
                Fill(clsOperationApply.clsListScheduleOperationName, Sql("SELECT * FROM scheduled_operation_name"
                    + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :schedule_id ORDER BY operation_no")
                    .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID).SetParam("schedule_id", nScheduleID), clsRow =>
                {
                    IHDScheduleOperationName clsScheduleOperationName = new IHDScheduleOperationName();
                    clsScheduleOperationName.strPatientID = ReadString(clsRow, "patient_id");
                    clsScheduleOperationName.nVisitID = ReadInt(clsRow, "visit_id");
                    clsScheduleOperationName.nScheduleID = ReadInt(clsRow, "schedule_id");
                    clsScheduleOperationName.nOperationNo = ReadInt(clsRow, "operation_no");
                    clsScheduleOperationName.strOperation = ReadString(clsRow, "operation");
                    clsScheduleOperationName.strOperationScale = ReadString(clsRow, "operation_scale");
                    return clsScheduleOperationName;
                });
            }
            return nCount;
        }
    }
}
