using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    public partial class MedicalQcMsgDAO
    {
        /// <summary>
        /// 更新病案质量反馈，值为 null 的项保持原值
        /// </summary>
        public int UpdateMedicalQCMSG(IHDMedicalQCMSG c)
        {
            StringBuilder sb = new StringBuilder("UPDATE medical_qc_msg SET msg_status = COALESCE(:msg_status, msg_status),"
                + " message = COALESCE(:message, message), qa_event_type = COALESCE(:qa_event_type, qa_event_type),"
                + " ask_date_time = COALESCE(:ask_date_time, ask_date_time), dept_stayed = COALESCE(:dept_stayed, dept_stayed),"
                + " doctor_in_charge = COALESCE(:doctor_in_charge, doctor_in_charge), issued_by = COALESCE(:issued_by, issued_by)"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND qc_msg_code = :qc_msg_code");
            if (c.dtIssuedDateTime != null) sb.Append(" AND issued_date_time = :issued_date_time");
            ISQLQuery s = Sql(sb.ToString()).P("msg_status", c.nMSGStatus).P("message", c.strMessage).P("qa_event_type", c.strQAEventType)
                .P("ask_date_time", c.dtAskDateTime).P("dept_stayed", c.strDeptStayed).P("doctor_in_charge", c.strDoctorInCharge)
                .P("issued_by", c.strIssuedBy).P("patient_id", c.strPatientId).P("visit_id", c.nVisitId).P("qc_msg_code", c.strQCMSGCode);
            if (c.dtIssuedDateTime != null) s.P("issued_date_time", c.dtIssuedDateTime);
            return Execute(s);
        }
    }
}
