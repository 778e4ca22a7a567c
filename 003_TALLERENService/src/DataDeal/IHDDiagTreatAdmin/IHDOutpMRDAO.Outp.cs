using System;
using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class IHDOutpMRDAO
    {
        /// <summary>
        /// 门诊病历：查询对象给了值的成员作条件，按就诊日期、就诊号、序号
        /// </summary>
        public int GetOutpMRs(IHDOutpMRQry q, ref IHDOutpMRList clsListOutpMR)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM outp_mr WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND patient_id = :patient_id");
            if (q.nVisitNO != null) sb.Append(" AND visit_no = :visit_no");
            if (q.dtVisitDate != null) sb.Append(" AND visit_date = :visit_date");
            if (q.strDoctor != null) sb.Append(" AND doctor = :doctor");
            ISQLQuery s = Sql(sb.Append(" ORDER BY visit_date, visit_no, ordinal").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitNO != null) s.P("visit_no", q.nVisitNO);
            if (q.dtVisitDate != null) s.P("visit_date", q.dtVisitDate);
            if (q.strDoctor != null) s.P("doctor", q.strDoctor);
            return Fill(clsListOutpMR, s, r =>
            {
                IHDOutpMR c = new IHDOutpMR();
                c.nVisitNO = N(r, "visit_no");
                c.strPatientID = S(r, "patient_id");
                c.dtVisitDate = DT(r, "visit_date");
                c.strIllnessDesc = S(r, "illness_desc");
                c.strAnamnesis = S(r, "anamnesis");
                c.strSex = S(r, "sex");
                c.strFamilyIll = S(r, "family_ill");
                c.strMarrital = S(r, "marrital");
                c.strIndividual = S(r, "individual");
                c.strMenses = S(r, "menses");
                c.strHistory = S(r, "history");
                c.strBodyExam = S(r, "body_exam");
                c.strDiagDesc = S(r, "diag_desc");
                c.strAdvice = S(r, "advice");
                c.strDoctor = S(r, "doctor");
                c.nOrdinal = N(r, "ordinal");
                c.strOperationRecord = S(r, "operation_record");
                c.strMedicalRecord = S(r, "medical_record");
                return c;
            });
        }
    }
}
