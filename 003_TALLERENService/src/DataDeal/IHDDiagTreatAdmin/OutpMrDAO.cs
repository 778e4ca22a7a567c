/*
 * Inserts one outpatient record into outp_mr, binding every member of the IHDOutpMR as it is, null
 * or not. Its eighteen columns are the same ones IHDOutpMRDAO.GetOutpMRs maps back, so a column
 * added to the table needs a change in both places to round-trip.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpMrDAO：数据访问
    /// </summary>
    public class OutpMrDAO : DAOBase
    {
        public OutpMrDAO(ISession session) : base(session) { }

        /// <summary>
        /// 插入一份门诊病历
        /// </summary>
        public int InsertOutpMR(IHDOutpMR clsOutpMR)
        {
            // Each column is named once and gets exactly one SetParam under the same name. No
            // member is checked here, so the row holds whatever the caller filled in.
            return Execute(Sql("INSERT INTO outp_mr (visit_no, patient_id, visit_date, illness_desc, anamnesis, sex, family_ill, marrital, individual, menses,"
                + " history, body_exam, diag_desc, advice, doctor, ordinal, operation_record, medical_record) VALUES (:visit_no, :patient_id, :visit_date,"
                + " :illness_desc, :anamnesis, :sex, :family_ill, :marrital, :individual, :menses, :history, :body_exam, :diag_desc, :advice, :doctor,"
                + " :ordinal, :operation_record, :medical_record)")
                .SetParam("visit_no", clsOutpMR.nVisitNO).SetParam("patient_id", clsOutpMR.strPatientID).SetParam("visit_date", clsOutpMR.dtVisitDate).SetParam("illness_desc", clsOutpMR.strIllnessDesc)
                .SetParam("anamnesis", clsOutpMR.strAnamnesis).SetParam("sex", clsOutpMR.strSex).SetParam("family_ill", clsOutpMR.strFamilyIll).SetParam("marrital", clsOutpMR.strMarrital)
                .SetParam("individual", clsOutpMR.strIndividual).SetParam("menses", clsOutpMR.strMenses).SetParam("history", clsOutpMR.strHistory).SetParam("body_exam", clsOutpMR.strBodyExam)
                .SetParam("diag_desc", clsOutpMR.strDiagDesc).SetParam("advice", clsOutpMR.strAdvice).SetParam("doctor", clsOutpMR.strDoctor).SetParam("ordinal", clsOutpMR.nOrdinal)
                .SetParam("operation_record", clsOutpMR.strOperationRecord).SetParam("medical_record", clsOutpMR.strMedicalRecord));
        }
    }
}
