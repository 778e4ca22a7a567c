/*
 * Reads medical record quality feedback messages for one patient, joined with the patient's name
 * and bed. Unlike the Fill-based DAOs, this one never empties clsList. The caller owns clearing
 * it, and calling this twice without clearing repeats rows. The patient id is always bound; the
 * visit filter is optional.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDMedicalQCMSGExpListDAO：数据访问
    /// </summary>
    public class IHDMedicalQCMSGExpListDAO : DAOBase
    {
        public IHDMedicalQCMSGExpListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人（给了就诊时该次）的病案质量反馈，按发出时间排序；加在 clsList 已有的项之后（规则逐病人合成一个列表）
        /// </summary>
        public int GetMedicalQCMSG(LANNEVELPatientQry clsPatientQry, ref IHDMedicalQCMSGExpList clsList)
        {
            // The visit condition enters the SQL text only when nVisitID has a value, and the same
            // test below binds :visit_id, so the two must change together. Messages that have no
            // matching pats_in_hospital or bed_rec row are kept, with bed_no and bed_label null.
            ISQLQuery clsQuery = Sql("SELECT q.*, m.name, h.bed_no, b.bed_label FROM medical_qc_msg q"
                + " LEFT JOIN pat_master_index m ON m.patient_id = q.patient_id"
                + " LEFT JOIN pats_in_hospital h ON h.patient_id = q.patient_id AND h.visit_id = q.visit_id"
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no"
                + " WHERE q.patient_id = :patient_id" + (clsPatientQry.nVisitID != null ? " AND q.visit_id = :visit_id" : "")
                + " ORDER BY q.issued_date_time, q.qc_msg_code").SetParam("patient_id", clsPatientQry.strPatientID);
            if (clsPatientQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsPatientQry.nVisitID);
            }
            return Append(clsList, clsQuery, clsRow =>
            {
                IHDMedicalQCMSGExp clsMedicalQCMSGExp = new IHDMedicalQCMSGExp();
                clsMedicalQCMSGExp.strPatientId = ReadString(clsRow, "patient_id");
                // ReadInt's nullable result is assigned without a default. Unlike
                // CancelSubmitMrRecDAO, a null visit_id, msg_status or bed_no is therefore not
                // turned into 0.
                clsMedicalQCMSGExp.nVisitId = ReadInt(clsRow, "visit_id");
                clsMedicalQCMSGExp.strQAEventType = ReadString(clsRow, "qa_event_type");
                clsMedicalQCMSGExp.strMessage = ReadString(clsRow, "message");
                clsMedicalQCMSGExp.dtAskDateTime = ReadDateTime(clsRow, "ask_date_time");
                clsMedicalQCMSGExp.dtIssuedDateTime = ReadDateTime(clsRow, "issued_date_time");
                clsMedicalQCMSGExp.strQCMSGCode = ReadString(clsRow, "qc_msg_code");
                clsMedicalQCMSGExp.nMSGStatus = ReadInt(clsRow, "msg_status");
                clsMedicalQCMSGExp.strDeptStayed = ReadString(clsRow, "dept_stayed");
                clsMedicalQCMSGExp.strDoctorInCharge = ReadString(clsRow, "doctor_in_charge");
                clsMedicalQCMSGExp.strIssuedBy = ReadString(clsRow, "issued_by");
                clsMedicalQCMSGExp.strName = ReadString(clsRow, "name");
                clsMedicalQCMSGExp.nBedNo = ReadInt(clsRow, "bed_no");
                clsMedicalQCMSGExp.strBedLabel = ReadString(clsRow, "bed_label");
                return clsMedicalQCMSGExp;
            });
        }
    }
}
