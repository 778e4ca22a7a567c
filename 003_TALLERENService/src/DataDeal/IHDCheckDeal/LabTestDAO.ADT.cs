using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    public partial class LabTestDAO
    {
        /// <summary>
        /// 有已出结果（VALIDATE_REPORT）检验的病人提示：bIn 时为在病区/科室（strDeptCode）的在院病人，
        /// 否则为不在院的、由该用户（strDBUser）在该科室申请的病人
        /// </summary>
        public int GetRemindCaption(IHDRemindCaptionQry q, bool bIn, ref IHDRemindCaptionList clsListRemindCaption)
        {
            StringBuilder sb = new StringBuilder("SELECT l.patient_id, l.visit_id, l.subject FROM lab_test_master l");
            if (bIn)
            {
                sb.Append(" JOIN pats_in_hospital h ON h.patient_id = l.patient_id AND h.visit_id = l.visit_id WHERE l.result_status = :result_status");
                if (q.strDeptCode != null) sb.Append(" AND (h.ward_code = :dept_code OR h.dept_code = :dept_code)");
            }
            else
            {
                sb.Append(" WHERE l.result_status = :result_status AND NOT EXISTS (SELECT 1 FROM pats_in_hospital h WHERE h.patient_id = l.patient_id AND h.visit_id = l.visit_id)");
                if (q.strDBUser != null) sb.Append(" AND l.ordering_provider = :db_user");
                if (q.strDeptCode != null) sb.Append(" AND l.ordering_dept = :dept_code");
            }
            if (q.strPatientID != null) sb.Append(" AND l.patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND l.visit_id = :visit_id");
            ISQLQuery s = Sql(sb.Append(" ORDER BY l.patient_id, l.test_no").ToString());
            s.P("result_status", IHDEnumResultStatus.VALIDATE_REPORT);
            if (q.strDeptCode != null) s.P("dept_code", q.strDeptCode);
            if (!bIn && q.strDBUser != null) s.P("db_user", q.strDBUser);
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            return Fill(clsListRemindCaption, s, r => new IHDRemindCaption
            {
                strPatientID = S(r, "patient_id"),
                nVisitID = N(r, "visit_id"),
                strRemindCaption = S(r, "subject")
            });
        }
    }
}
