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
        public int GetRemindCaption(IHDRemindCaptionQry clsRemindCaptionQry, bool bIn, ref IHDRemindCaptionList clsListRemindCaption)
        {
            StringBuilder sb = new StringBuilder("SELECT l.patient_id, l.visit_id, l.subject FROM lab_test_master l");
            if (bIn)
            {
                sb.Append(" JOIN pats_in_hospital h ON h.patient_id = l.patient_id AND h.visit_id = l.visit_id WHERE l.result_status = :result_status");
                if (clsRemindCaptionQry.strDeptCode != null)
                {
                    sb.Append(" AND (h.ward_code = :dept_code OR h.dept_code = :dept_code)");
                }
            }
            else
            {
                sb.Append(" WHERE l.result_status = :result_status AND NOT EXISTS (SELECT 1 FROM pats_in_hospital h WHERE h.patient_id = l.patient_id AND h.visit_id = l.visit_id)");
                if (clsRemindCaptionQry.strDBUser != null)
                {
                    sb.Append(" AND l.ordering_provider = :db_user");
                }
                if (clsRemindCaptionQry.strDeptCode != null)
                {
                    sb.Append(" AND l.ordering_dept = :dept_code");
                }
            }
            if (clsRemindCaptionQry.strPatientID != null)
            {
                sb.Append(" AND l.patient_id = :patient_id");
            }
            if (clsRemindCaptionQry.nVisitID != null)
            {
                sb.Append(" AND l.visit_id = :visit_id");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY l.patient_id, l.test_no").ToString());
            clsQuery.SetParam("result_status", IHDEnumResultStatus.VALIDATE_REPORT);
            if (clsRemindCaptionQry.strDeptCode != null)
            {
                clsQuery.SetParam("dept_code", clsRemindCaptionQry.strDeptCode);
            }
            if (!bIn && clsRemindCaptionQry.strDBUser != null)
            {
                clsQuery.SetParam("db_user", clsRemindCaptionQry.strDBUser);
            }
            if (clsRemindCaptionQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsRemindCaptionQry.strPatientID);
            }
            if (clsRemindCaptionQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsRemindCaptionQry.nVisitID);
            }
            return Fill(clsListRemindCaption, clsQuery, clsRow => new IHDRemindCaption
            {
                strPatientID = ReadString(clsRow, "patient_id"),
                nVisitID = ReadInt(clsRow, "visit_id"),
                strRemindCaption = ReadString(clsRow, "subject")
            });
        }
    }
}
