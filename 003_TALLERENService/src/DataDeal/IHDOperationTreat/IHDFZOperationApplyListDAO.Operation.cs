using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class IHDFZOperationApplyListDAO
    {
        /// <summary>
        /// 病区的手术申请：bIsNormal 为真时是未注明感染情况的（普通），否则是注明了的；带手术室、手术科室名
        /// </summary>
        public int GetOperationApply(bool bIsNormal, ref IHDFZOperationApplyList clsList)
        {
            return Fill(clsList, Sql("SELECT a.*, dr.dept_name AS operating_room_name, dd.dept_name AS operating_dept_name FROM operation_apply a"
                + " LEFT JOIN dept_dict dr ON dr.dept_code = a.operating_room LEFT JOIN dept_dict dd ON dd.dept_code = a.operating_dept"
                + " WHERE (COALESCE(a.infect_station, '') = '') = :is_normal ORDER BY a.schedule_date_time, a.patient_id, a.visit_id, a.schedule_id")
                .P("is_normal", bIsNormal), r =>
            {
                IHDFZOperationApply c = new IHDFZOperationApply();
                c.strPatientID = S(r, "patient_id");
                c.strXH = S(r, "xh");
                c.nVisitID = N(r, "visit_id");
                c.nScheduleID = N(r, "schedule_id");
                c.strDeptStayed = S(r, "dept_stayed");
                c.dtScheduleDateTime = DT(r, "schedule_date_time");
                c.strOperatingRoom = S(r, "operating_room");
                c.strOperatingRoomName = S(r, "operating_room_name");
                c.nOperationNo = N(r, "operation_no");
                c.strOperationScale = S(r, "operation_scale");
                c.strOperatingDept = S(r, "operating_dept");
                c.strOperatingDeptName = S(r, "operating_dept_name");
                c.strSurgeon = S(r, "surgeon");
                c.strFirstAssistant = S(r, "first_assistant");
                c.strSecondAssistant = S(r, "second_assistant");
                c.strThirdAssistant = S(r, "third_assistant");
                c.strFourthAssistant = S(r, "fourth_assistant");
                c.strAnesthesiaMethod = S(r, "anesthesia_method");
                c.strNotesOnOperation = S(r, "notes_on_operation");
                c.dtReqDateTime = DT(r, "req_date_time");
                c.strEnteredBy = S(r, "entered_by");
                c.nBedNo = N(r, "bed_no");
                c.strName = S(r, "name");
                c.strSex = S(r, "sex");
                c.strInfectStation = S(r, "infect_station");
                c.nAge = N(r, "age");
                c.strDoctorInCharge = S(r, "doctor_in_charge");
                c.strDiagnosis = S(r, "diagnosis");
                c.strOperation = S(r, "operation");
                return c;
            });
        }
    }
}
