using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    public partial class IHDMedicalQCMSGExpListDAO
    {
        /// <summary>
        /// 病人（给了就诊时该次）的病案质量反馈，按发出时间排序；加在 clsList 已有的项之后（规则逐病人合成一个列表）
        /// </summary>
        public int GetMedicalQCMSG(LANNEVELPatientQry q, ref IHDMedicalQCMSGExpList clsList)
        {
            ISQLQuery s = Sql("SELECT q.*, m.name, h.bed_no, b.bed_label FROM medical_qc_msg q"
                + " LEFT JOIN pat_master_index m ON m.patient_id = q.patient_id"
                + " LEFT JOIN pats_in_hospital h ON h.patient_id = q.patient_id AND h.visit_id = q.visit_id"
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no"
                + " WHERE q.patient_id = :patient_id" + (q.nVisitID != null ? " AND q.visit_id = :visit_id" : "")
                + " ORDER BY q.issued_date_time, q.qc_msg_code").P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            return Append(clsList, s, r =>
            {
                IHDMedicalQCMSGExp c = new IHDMedicalQCMSGExp();
                c.strPatientId = S(r, "patient_id");
                c.nVisitId = N(r, "visit_id");
                c.strQAEventType = S(r, "qa_event_type");
                c.strMessage = S(r, "message");
                c.dtAskDateTime = DT(r, "ask_date_time");
                c.dtIssuedDateTime = DT(r, "issued_date_time");
                c.strQCMSGCode = S(r, "qc_msg_code");
                c.nMSGStatus = N(r, "msg_status");
                c.strDeptStayed = S(r, "dept_stayed");
                c.strDoctorInCharge = S(r, "doctor_in_charge");
                c.strIssuedBy = S(r, "issued_by");
                c.strName = S(r, "name");
                c.nBedNo = N(r, "bed_no");
                c.strBedLabel = S(r, "bed_label");
                return c;
            });
        }
    }
}
