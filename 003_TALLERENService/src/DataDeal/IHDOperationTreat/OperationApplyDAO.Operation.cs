using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationApplyDAO
    {
        /// <summary>
        /// 删除一个手术申请（按病人ID、就诊次、预约号；预约号为空时没有行）
        /// </summary>
        public int DeleteOperationApply(IHDFZOperationApply c)
        {
            return Execute(Sql("DELETE FROM operation_apply WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :schedule_id")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("schedule_id", c.nScheduleID));
        }

        /// <summary>
        /// 一次住院的手术申请的下一个空闲预约号（已有最大号加一）
        /// </summary>
        public int GetMaxOperationApplyScheduleId(string strPatientID, int nVisitID, ref int nScheduleID)
        {
            nScheduleID = Convert.ToInt32(Scalar(Sql("SELECT COALESCE(MAX(schedule_id), 0) + 1 FROM operation_apply"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id").P("patient_id", strPatientID).P("visit_id", nVisitID)));
            return 1;
        }

        /// <summary>
        /// 插入手术申请
        /// </summary>
        public int InsertOperationApply(IHDFZOperationApply c)
        {
            return Execute(Sql("INSERT INTO operation_apply (patient_id, xh, visit_id, schedule_id, dept_stayed, schedule_date_time, operating_room,"
                + " operation_no, operation_scale, operating_dept, surgeon, first_assistant, second_assistant, third_assistant, fourth_assistant,"
                + " anesthesia_method, notes_on_operation, req_date_time, entered_by, bed_no, name, sex, infect_station, age, doctor_in_charge,"
                + " diagnosis, operation) VALUES (:patient_id, :xh, :visit_id, :schedule_id, :dept_stayed, :schedule_date_time, :operating_room,"
                + " :operation_no, :operation_scale, :operating_dept, :surgeon, :first_assistant, :second_assistant, :third_assistant,"
                + " :fourth_assistant, :anesthesia_method, :notes_on_operation, :req_date_time, :entered_by, :bed_no, :name, :sex, :infect_station,"
                + " :age, :doctor_in_charge, :diagnosis, :operation)")
                .P("patient_id", c.strPatientID).P("xh", c.strXH).P("visit_id", c.nVisitID).P("schedule_id", c.nScheduleID)
                .P("dept_stayed", c.strDeptStayed).P("schedule_date_time", c.dtScheduleDateTime).P("operating_room", c.strOperatingRoom)
                .P("operation_no", c.nOperationNo).P("operation_scale", c.strOperationScale).P("operating_dept", c.strOperatingDept)
                .P("surgeon", c.strSurgeon).P("first_assistant", c.strFirstAssistant).P("second_assistant", c.strSecondAssistant)
                .P("third_assistant", c.strThirdAssistant).P("fourth_assistant", c.strFourthAssistant).P("anesthesia_method", c.strAnesthesiaMethod)
                .P("notes_on_operation", c.strNotesOnOperation).P("req_date_time", c.dtReqDateTime).P("entered_by", c.strEnteredBy)
                .P("bed_no", c.nBedNo).P("name", c.strName).P("sex", c.strSex).P("infect_station", c.strInfectStation).P("age", c.nAge)
                .P("doctor_in_charge", c.strDoctorInCharge).P("diagnosis", c.strDiagnosis).P("operation", c.strOperation));
        }
    }
}
