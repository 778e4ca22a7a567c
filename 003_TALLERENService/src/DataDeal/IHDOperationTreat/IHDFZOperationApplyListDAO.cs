/*
 * Loads ward operation applications into an IHDFZOperationApplyList, split by whether an infection
 * note is present. One SQL query reads operation_apply and looks up operating room and operating
 * department names in dept_dict. Fill runs the query and calls the lambda for each row, which
 * copies the columns into an IHDFZOperationApply. The count from Fill is the method's result.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// IHDFZOperationApplyListDAO：数据访问
    /// </summary>
    public class IHDFZOperationApplyListDAO : DAOBase
    {
        public IHDFZOperationApplyListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病区的手术申请：bIsNormal 为真时是未注明感染情况的（普通），否则是注明了的；带手术室、手术科室名
        /// </summary>
        public int GetOperationApply(bool bIsNormal, ref IHDFZOperationApplyList clsList)
        {
            // Both joins are LEFT JOINs, so an application whose room or department code has no
            // dept_dict entry is still returned, with a null name. The WHERE compares a boolean to
            // :is_normal. A NULL or empty infect_station gives true, so with bIsNormal true a row
            // with infect_station NULL is kept and one holding a value is dropped, and with false
            // the reverse happens.
            return Fill(clsList, Sql("SELECT a.*, dr.dept_name AS operating_room_name, dd.dept_name AS operating_dept_name FROM operation_apply a"
                + " LEFT JOIN dept_dict dr ON dr.dept_code = a.operating_room LEFT JOIN dept_dict dd ON dd.dept_code = a.operating_dept"
                + " WHERE (COALESCE(a.infect_station, '') = '') = :is_normal ORDER BY a.schedule_date_time, a.patient_id, a.visit_id, a.schedule_id")
                .SetParam("is_normal", bIsNormal), clsRow =>
            {
                // Column names read here must match the select list: operating_room_name and
                // operating_dept_name exist only as aliases from the joins, and the rest come from
                // a.*.
                IHDFZOperationApply clsFZOperationApply = new IHDFZOperationApply();
                clsFZOperationApply.strPatientID = ReadString(clsRow, "patient_id");
                clsFZOperationApply.strXH = ReadString(clsRow, "xh");
                clsFZOperationApply.nVisitID = ReadInt(clsRow, "visit_id");
                clsFZOperationApply.nScheduleID = ReadInt(clsRow, "schedule_id");
                clsFZOperationApply.strDeptStayed = ReadString(clsRow, "dept_stayed");
                clsFZOperationApply.dtScheduleDateTime = ReadDateTime(clsRow, "schedule_date_time");
                clsFZOperationApply.strOperatingRoom = ReadString(clsRow, "operating_room");
                clsFZOperationApply.strOperatingRoomName = ReadString(clsRow, "operating_room_name");
                clsFZOperationApply.nOperationNo = ReadInt(clsRow, "operation_no");
                clsFZOperationApply.strOperationScale = ReadString(clsRow, "operation_scale");
                clsFZOperationApply.strOperatingDept = ReadString(clsRow, "operating_dept");
                clsFZOperationApply.strOperatingDeptName = ReadString(clsRow, "operating_dept_name");
                clsFZOperationApply.strSurgeon = ReadString(clsRow, "surgeon");
                clsFZOperationApply.strFirstAssistant = ReadString(clsRow, "first_assistant");
                clsFZOperationApply.strSecondAssistant = ReadString(clsRow, "second_assistant");
                clsFZOperationApply.strThirdAssistant = ReadString(clsRow, "third_assistant");
                clsFZOperationApply.strFourthAssistant = ReadString(clsRow, "fourth_assistant");
                clsFZOperationApply.strAnesthesiaMethod = ReadString(clsRow, "anesthesia_method");
                clsFZOperationApply.strNotesOnOperation = ReadString(clsRow, "notes_on_operation");
                clsFZOperationApply.dtReqDateTime = ReadDateTime(clsRow, "req_date_time");
                clsFZOperationApply.strEnteredBy = ReadString(clsRow, "entered_by");
                clsFZOperationApply.nBedNo = ReadInt(clsRow, "bed_no");
                clsFZOperationApply.strName = ReadString(clsRow, "name");
                clsFZOperationApply.strSex = ReadString(clsRow, "sex");
                // infect_station is copied as stored, so in the normal set it is always null or
                // empty.
                clsFZOperationApply.strInfectStation = ReadString(clsRow, "infect_station");
                clsFZOperationApply.nAge = ReadInt(clsRow, "age");
                clsFZOperationApply.strDoctorInCharge = ReadString(clsRow, "doctor_in_charge");
                clsFZOperationApply.strDiagnosis = ReadString(clsRow, "diagnosis");
                clsFZOperationApply.strOperation = ReadString(clsRow, "operation");
                return clsFZOperationApply;
            });
        }
    }
}
