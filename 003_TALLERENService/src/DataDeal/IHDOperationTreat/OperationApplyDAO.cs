/*
 * Inserts and deletes rows in operation_apply, where one surgery application is keyed by patient,
 * visit and schedule id. It also computes the next schedule id for a visit. InsertOperationApply
 * writes whatever schedule id the caller puts in nScheduleID. DeleteOperationApply selects its row
 * by the same three-part key.
 */
using System;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationApplyDAO：数据访问
    /// </summary>
    public class OperationApplyDAO : DAOBase
    {
        public OperationApplyDAO(ISession session) : base(session) { }

        /// <summary>
        /// 删除一个手术申请（按病人ID、就诊次、预约号；预约号为空时没有行）
        /// </summary>
        public int DeleteOperationApply(IHDFZOperationApply clsFZOperationApply)
        {
            // All three key parts must match, so the delete affects only one schedule of one
            // visit. A null schedule id never satisfies "=" in SQL, so it deletes nothing. The
            // result is the affected row count from Execute.
            return Execute(Sql("DELETE FROM operation_apply WHERE patient_id = :patient_id AND visit_id = :visit_id AND schedule_id = :schedule_id")
                .SetParam("patient_id", clsFZOperationApply.strPatientID).SetParam("visit_id", clsFZOperationApply.nVisitID).SetParam("schedule_id", clsFZOperationApply.nScheduleID));
        }

        /// <summary>
        /// 一次住院的手术申请的下一个空闲预约号（已有最大号加一）
        /// </summary>
        public int GetMaxOperationApplyScheduleId(string strPatientID, int nVisitID, ref int nScheduleID)
        {
            // COALESCE turns the NULL maximum of a visit with no applications into 0, so the first
            // id is 1. With ids 1, 2 and 5 present the result is 6, so gaps are not reused.
            // Convert.ToInt32 accepts whatever numeric type the database returns.
            nScheduleID = Convert.ToInt32(Scalar(Sql("SELECT COALESCE(MAX(schedule_id), 0) + 1 FROM operation_apply"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id").SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID)));
            // The return value is a fixed 1; the id itself is passed back only through
            // nScheduleID.
            return 1;
        }

        /// <summary>
        /// 插入手术申请
        /// </summary>
        public int InsertOperationApply(IHDFZOperationApply clsFZOperationApply)
        {
            // Each column appears three times: in the column list, in the VALUES list, and in the
            // SetParam chain. Adding or renaming a column means changing all three. Most
            // parameters are bound from the field of the same name, with xh coming from strXH.
            return Execute(Sql("INSERT INTO operation_apply (patient_id, xh, visit_id, schedule_id, dept_stayed, schedule_date_time, operating_room,"
                + " operation_no, operation_scale, operating_dept, surgeon, first_assistant, second_assistant, third_assistant, fourth_assistant,"
                + " anesthesia_method, notes_on_operation, req_date_time, entered_by, bed_no, name, sex, infect_station, age, doctor_in_charge,"
                + " diagnosis, operation) VALUES (:patient_id, :xh, :visit_id, :schedule_id, :dept_stayed, :schedule_date_time, :operating_room,"
                + " :operation_no, :operation_scale, :operating_dept, :surgeon, :first_assistant, :second_assistant, :third_assistant,"
                + " :fourth_assistant, :anesthesia_method, :notes_on_operation, :req_date_time, :entered_by, :bed_no, :name, :sex, :infect_station,"
                + " :age, :doctor_in_charge, :diagnosis, :operation)")
                .SetParam("patient_id", clsFZOperationApply.strPatientID).SetParam("xh", clsFZOperationApply.strXH).SetParam("visit_id", clsFZOperationApply.nVisitID).SetParam("schedule_id", clsFZOperationApply.nScheduleID)
                .SetParam("dept_stayed", clsFZOperationApply.strDeptStayed).SetParam("schedule_date_time", clsFZOperationApply.dtScheduleDateTime).SetParam("operating_room", clsFZOperationApply.strOperatingRoom)
                .SetParam("operation_no", clsFZOperationApply.nOperationNo).SetParam("operation_scale", clsFZOperationApply.strOperationScale).SetParam("operating_dept", clsFZOperationApply.strOperatingDept)
                .SetParam("surgeon", clsFZOperationApply.strSurgeon).SetParam("first_assistant", clsFZOperationApply.strFirstAssistant).SetParam("second_assistant", clsFZOperationApply.strSecondAssistant)
                .SetParam("third_assistant", clsFZOperationApply.strThirdAssistant).SetParam("fourth_assistant", clsFZOperationApply.strFourthAssistant).SetParam("anesthesia_method", clsFZOperationApply.strAnesthesiaMethod)
                .SetParam("notes_on_operation", clsFZOperationApply.strNotesOnOperation).SetParam("req_date_time", clsFZOperationApply.dtReqDateTime).SetParam("entered_by", clsFZOperationApply.strEnteredBy)
                .SetParam("bed_no", clsFZOperationApply.nBedNo).SetParam("name", clsFZOperationApply.strName).SetParam("sex", clsFZOperationApply.strSex).SetParam("infect_station", clsFZOperationApply.strInfectStation).SetParam("age", clsFZOperationApply.nAge)
                .SetParam("doctor_in_charge", clsFZOperationApply.strDoctorInCharge).SetParam("diagnosis", clsFZOperationApply.strDiagnosis).SetParam("operation", clsFZOperationApply.strOperation));
        }
    }
}
