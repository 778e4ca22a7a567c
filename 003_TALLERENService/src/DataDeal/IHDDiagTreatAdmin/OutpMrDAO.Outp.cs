using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class OutpMrDAO
    {
        /// <summary>
        /// 插入一份门诊病历
        /// </summary>
        public int InsertOutpMR(IHDOutpMR c)
        {
            return Execute(Sql("INSERT INTO outp_mr (visit_no, patient_id, visit_date, illness_desc, anamnesis, sex, family_ill, marrital, individual, menses,"
                + " history, body_exam, diag_desc, advice, doctor, ordinal, operation_record, medical_record) VALUES (:visit_no, :patient_id, :visit_date,"
                + " :illness_desc, :anamnesis, :sex, :family_ill, :marrital, :individual, :menses, :history, :body_exam, :diag_desc, :advice, :doctor,"
                + " :ordinal, :operation_record, :medical_record)")
                .P("visit_no", c.nVisitNO).P("patient_id", c.strPatientID).P("visit_date", c.dtVisitDate).P("illness_desc", c.strIllnessDesc)
                .P("anamnesis", c.strAnamnesis).P("sex", c.strSex).P("family_ill", c.strFamilyIll).P("marrital", c.strMarrital)
                .P("individual", c.strIndividual).P("menses", c.strMenses).P("history", c.strHistory).P("body_exam", c.strBodyExam)
                .P("diag_desc", c.strDiagDesc).P("advice", c.strAdvice).P("doctor", c.strDoctor).P("ordinal", c.nOrdinal)
                .P("operation_record", c.strOperationRecord).P("medical_record", c.strMedicalRecord));
        }
    }
}
