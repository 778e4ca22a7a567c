/*
 * Updates medical quality-control feedback rows in medical_qc_msg that match a patient, a visit
 * and a message code, and also the issue time when one is given. Each updated column is wrapped in
 * COALESCE with its current value, so a null parameter leaves that column as stored.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MedicalQcMsgDAO：数据访问
    /// </summary>
    public class MedicalQcMsgDAO : DAOBase
    {
        public MedicalQcMsgDAO(ISession session) : base(session) { }

        /// <summary>
        /// 更新病案质量反馈，值为 null 的项保持原值
        /// </summary>
        public int UpdateMedicalQCMSG(IHDMedicalQCMSG clsMedicalQCMSG)
        {
            // For example, nMSGStatus 2 with strMessage null sets msg_status to 2 and keeps the
            // stored message.
            StringBuilder sb = new StringBuilder("UPDATE medical_qc_msg SET msg_status = COALESCE(:msg_status, msg_status),"
                + " message = COALESCE(:message, message), qa_event_type = COALESCE(:qa_event_type, qa_event_type),"
                + " ask_date_time = COALESCE(:ask_date_time, ask_date_time), dept_stayed = COALESCE(:dept_stayed, dept_stayed),"
                + " doctor_in_charge = COALESCE(:doctor_in_charge, doctor_in_charge), issued_by = COALESCE(:issued_by, issued_by)"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND qc_msg_code = :qc_msg_code");
            // Without an issue time, every row with the same patient, visit and code is updated.
            if (clsMedicalQCMSG.dtIssuedDateTime != null)
            {
                sb.Append(" AND issued_date_time = :issued_date_time");
            }
            // All SET parameters are bound even when null, because COALESCE relies on receiving
            // the null. A key bound as null makes its "=" test never true, so no row is updated.
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("msg_status", clsMedicalQCMSG.nMSGStatus).SetParam("message", clsMedicalQCMSG.strMessage).SetParam("qa_event_type", clsMedicalQCMSG.strQAEventType)
                .SetParam("ask_date_time", clsMedicalQCMSG.dtAskDateTime).SetParam("dept_stayed", clsMedicalQCMSG.strDeptStayed).SetParam("doctor_in_charge", clsMedicalQCMSG.strDoctorInCharge)
                .SetParam("issued_by", clsMedicalQCMSG.strIssuedBy).SetParam("patient_id", clsMedicalQCMSG.strPatientId).SetParam("visit_id", clsMedicalQCMSG.nVisitId).SetParam("qc_msg_code", clsMedicalQCMSG.strQCMSGCode);
            // This condition must match the one that appended :issued_date_time.
            if (clsMedicalQCMSG.dtIssuedDateTime != null)
            {
                clsQuery.SetParam("issued_date_time", clsMedicalQCMSG.dtIssuedDateTime);
            }
            // The value Execute returns is passed back; the rule layer describes it as the number
            // of rows changed.
            return Execute(clsQuery);
        }
    }
}
