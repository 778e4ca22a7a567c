using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class LANNEVELOperationApplyDAO
    {
        /// <summary>
        /// 读一个手术预约及其手术名称；查到时换成读出的对象
        /// </summary>
        public int GetOperationSchedule(string strPatientID, int nVisitID, int nScheduleID, ref IHDOperationApply clsOperationApply)
        {
            List<IHDOperationApply> clsList = new List<IHDOperationApply>();
            int n = Fill(clsList, Sql("SELECT * FROM operation_schedule WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :schedule_id")
                .P("patient_id", strPatientID).P("visit_id", nVisitID).P("schedule_id", nScheduleID), r =>
            {
                IHDOperationApply c = new IHDOperationApply();
                c.strPatientID = S(r, "patient_id");
                c.nVisitID = N(r, "visit_id");
                c.nScheduleID = N(r, "schedule_id");
                c.strDeptStayed = S(r, "dept_stayed");
                c.dtScheduleDateTime = DT(r, "schedule_date_time");
                c.strOperatingRoom = S(r, "operating_room");
                c.strOperatingRoomNo = S(r, "operating_room_no");
                c.nSequence = N(r, "sequence");
                c.strDiagBeforeOperation = S(r, "diag_before_operation");
                c.strPatientCondition = S(r, "patient_condition");
                c.strOperationScale = S(r, "operation_scale");
                c.eIsolationIndicator = E<IHDEnumIsolationIndicator>(r, "isolation_indicator");
                c.strOperatingDept = S(r, "operating_dept");
                c.strSurgeon = S(r, "surgeon");
                c.strFirstAssistant = S(r, "first_assistant");
                c.strSecondAssistant = S(r, "second_assistant");
                c.strThirdAssistant = S(r, "third_assistant");
                c.strFourthAssistant = S(r, "fourth_assistant");
                c.strAnesthesiaMethod = S(r, "anesthesia_method");
                c.strAnesthesiaDoctor = S(r, "anesthesia_doctor");
                c.strAnesthesiaAssistant = S(r, "anesthesia_assistant");
                c.strBloodTranDoctor = S(r, "blood_tran_doctor");
                c.strFirstOperationNurse = S(r, "first_operation_nurse");
                c.strSecondOperationNurse = S(r, "second_operation_nurse");
                c.strFirstSupplyNurse = S(r, "first_supply_nurse");
                c.strSecondSupplyNurse = S(r, "second_supply_nurse");
                c.strNotesOnOperation = S(r, "notes_on_operation");
                c.dtReqDateTime = DT(r, "req_date_time");
                c.bAckIndicator = (bool?)V(r, "ack_indicator") ?? false;
                c.strEnteredBy = S(r, "entered_by");
                c.nBedNo = N(r, "bed_no");
                c.clsListScheduleOperationName = new IHDScheduleOperationNameList();
                return c;
            });
            if (n > 0)
            {
                clsOperationApply = clsList[0];
                Fill(clsOperationApply.clsListScheduleOperationName, Sql("SELECT * FROM scheduled_operation_name"
                    + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :schedule_id ORDER BY operation_no")
                    .P("patient_id", strPatientID).P("visit_id", nVisitID).P("schedule_id", nScheduleID), r =>
                {
                    IHDScheduleOperationName c = new IHDScheduleOperationName();
                    c.strPatientID = S(r, "patient_id");
                    c.nVisitID = N(r, "visit_id");
                    c.nScheduleID = N(r, "schedule_id");
                    c.nOperationNo = N(r, "operation_no");
                    c.strOperation = S(r, "operation");
                    c.strOperationScale = S(r, "operation_scale");
                    return c;
                });
            }
            return n;
        }
    }
}
