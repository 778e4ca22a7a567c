using System;
using DataDeal.IHDOperationTreat;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class OperationScheduleDAO
    {
        /// <summary>
        /// 符合条件的手术预约个数
        /// </summary>
        public int GetPatScheduleOperOrderCount(IHDPatOperationQry q)
        {
            return new LANNEVELOperationListDAO(m_clsSession).CountOperation(true, q);
        }

        /// <summary>
        /// 一次住院的下一个空闲预约号（已有最大号加一）
        /// </summary>
        public int GetMaxOperationScheduleId(string strPatientID, int nVisitID, ref int nScheduleID)
        {
            nScheduleID = Convert.ToInt32(Scalar(Sql("SELECT COALESCE(MAX(schedule_id), 0) + 1 FROM operation_schedule"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id").P("patient_id", strPatientID).P("visit_id", nVisitID)));
            return 1;
        }

        /// <summary>
        /// 插入手术预约
        /// </summary>
        public int InsertOperationSchedule(IHDOperationApply c)
        {
            return Execute(Sql("INSERT INTO operation_schedule (patient_id, visit_id, schedule_id, dept_stayed, schedule_date_time, operating_room,"
                + " operating_room_no, sequence, diag_before_operation, patient_condition, operation_scale, isolation_indicator, operating_dept,"
                + " surgeon, first_assistant, second_assistant, third_assistant, fourth_assistant, anesthesia_method, anesthesia_doctor,"
                + " anesthesia_assistant, blood_tran_doctor, first_operation_nurse, second_operation_nurse, first_supply_nurse, second_supply_nurse,"
                + " notes_on_operation, req_date_time, ack_indicator, entered_by, bed_no) VALUES (:patient_id, :visit_id, :schedule_id, :dept_stayed,"
                + " :schedule_date_time, :operating_room, :operating_room_no, :sequence, :diag_before_operation, :patient_condition, :operation_scale,"
                + " :isolation_indicator, :operating_dept, :surgeon, :first_assistant, :second_assistant, :third_assistant, :fourth_assistant,"
                + " :anesthesia_method, :anesthesia_doctor, :anesthesia_assistant, :blood_tran_doctor, :first_operation_nurse, :second_operation_nurse,"
                + " :first_supply_nurse, :second_supply_nurse, :notes_on_operation, :req_date_time, :ack_indicator, :entered_by, :bed_no)")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("schedule_id", c.nScheduleID).P("dept_stayed", c.strDeptStayed)
                .P("schedule_date_time", c.dtScheduleDateTime).P("operating_room", c.strOperatingRoom).P("operating_room_no", c.strOperatingRoomNo)
                .P("sequence", c.nSequence).P("diag_before_operation", c.strDiagBeforeOperation).P("patient_condition", c.strPatientCondition)
                .P("operation_scale", c.strOperationScale).P("isolation_indicator", c.eIsolationIndicator).P("operating_dept", c.strOperatingDept)
                .P("surgeon", c.strSurgeon).P("first_assistant", c.strFirstAssistant).P("second_assistant", c.strSecondAssistant)
                .P("third_assistant", c.strThirdAssistant).P("fourth_assistant", c.strFourthAssistant).P("anesthesia_method", c.strAnesthesiaMethod)
                .P("anesthesia_doctor", c.strAnesthesiaDoctor).P("anesthesia_assistant", c.strAnesthesiaAssistant)
                .P("blood_tran_doctor", c.strBloodTranDoctor).P("first_operation_nurse", c.strFirstOperationNurse)
                .P("second_operation_nurse", c.strSecondOperationNurse).P("first_supply_nurse", c.strFirstSupplyNurse)
                .P("second_supply_nurse", c.strSecondSupplyNurse).P("notes_on_operation", c.strNotesOnOperation).P("req_date_time", c.dtReqDateTime)
                .P("ack_indicator", c.bAckIndicator).P("entered_by", c.strEnteredBy).P("bed_no", c.nBedNo));
        }

        /// <summary>
        /// 删除一个手术预约
        /// </summary>
        public int DeleteOperationSchedule(string strPatientID, int nVisitID, int nScheduleID)
        {
            return Execute(Sql("DELETE FROM operation_schedule WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :schedule_id")
                .P("patient_id", strPatientID).P("visit_id", nVisitID).P("schedule_id", nScheduleID));
        }

        /// <summary>
        /// 一次住院的手术预约个数
        /// </summary>
        public int GetOperationScheduleCount(string strPatientID, int nVisitID)
        {
            return Convert.ToInt32(Scalar(Sql("SELECT count(*) FROM operation_schedule WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .P("patient_id", strPatientID).P("visit_id", nVisitID)));
        }

        /// <summary>
        /// 给定的各手术中有预约者，其状态为 SCHEDULED；返回找到的个数
        /// </summary>
        public int GetOperationScheduleResultStatusList(IHDOperationOperIdInfoList clsListOperId, ref IHDOperationResultStatusInfoList clsList)
        {
            int n = 0;
            clsList.Clear();
            foreach (IHDOperationOperIdInfo o in clsListOperId)
            {
                n += Append(clsList, Sql("SELECT patient_id, visit_id, schedule_id FROM operation_schedule"
                    + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :schedule_id")
                    .P("patient_id", o.strPatientID).P("visit_id", o.nVisitID).P("schedule_id", o.nOperID), r =>
                {
                    IHDOperationResultStatusInfo c = new IHDOperationResultStatusInfo();
                    c.strPatientID = S(r, "patient_id");
                    c.nVisitID = N(r, "visit_id");
                    c.nOperID = N(r, "schedule_id");
                    c.eOperationResultStatus = IHDEnumOperationResultStatus.SCHEDULED;
                    return c;
                });
            }
            return n;
        }
    }
}
