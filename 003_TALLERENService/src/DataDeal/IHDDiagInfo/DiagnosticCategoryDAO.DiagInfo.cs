using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    public partial class DiagnosticCategoryDAO
    {
        /// <summary>
        /// 插入一条诊断分类
        /// </summary>
        public int InsertDiagnosisCategory(IHDDiagnosisCategory c)
        {
            return Execute(Sql("INSERT INTO diagnostic_category (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_code)"
                + " VALUES (:patient_id, :visit_id, :diagnosis_type, :diagnosis_no, :diagnosis_code)")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("diagnosis_type", c.eDiagnosisType)
                .P("diagnosis_no", c.nDiagnosisNo).P("diagnosis_code", c.strDiagnosisCode));
        }

        /// <summary>
        /// 删除病人就诊的诊断分类，给了类别、序号、代码时按其过滤
        /// </summary>
        public int DeleteDiagnosisCategory(IHDDiagnosisCategory c)
        {
            StringBuilder sb = new StringBuilder("DELETE FROM diagnostic_category WHERE patient_id = :patient_id AND visit_id = :visit_id");
            if (c.eDiagnosisType != null) sb.Append(" AND diagnosis_type = :diagnosis_type");
            if (c.nDiagnosisNo != null) sb.Append(" AND diagnosis_no = :diagnosis_no");
            if (c.strDiagnosisCode != null) sb.Append(" AND diagnosis_code = :diagnosis_code");
            ISQLQuery s = Sql(sb.ToString()).P("patient_id", c.strPatientID).P("visit_id", c.nVisitID);
            if (c.eDiagnosisType != null) s.P("diagnosis_type", c.eDiagnosisType);
            if (c.nDiagnosisNo != null) s.P("diagnosis_no", c.nDiagnosisNo);
            if (c.strDiagnosisCode != null) s.P("diagnosis_code", c.strDiagnosisCode);
            return Execute(s);
        }

        /// <summary>
        /// 病人就诊的诊断分类
        /// </summary>
        public int GetDiagnosticcategory(string strPatID, int nVisitID, ref IHDDiagnosisCategoryList clsList)
        {
            ISQLQuery s = Sql("SELECT * FROM diagnostic_category WHERE patient_id = :patient_id AND visit_id = :visit_id"
                + " ORDER BY diagnosis_type, diagnosis_no").P("patient_id", strPatID).P("visit_id", nVisitID);
            return Fill(clsList, s, r =>
            {
                IHDDiagnosisCategory c = new IHDDiagnosisCategory();
                c.strPatientID = S(r, "patient_id");
                c.nVisitID = N(r, "visit_id");
                c.eDiagnosisType = E<IHDEnumDiagnosisType>(r, "diagnosis_type");
                c.nDiagnosisNo = N(r, "diagnosis_no");
                c.strDiagnosisCode = S(r, "diagnosis_code");
                return c;
            });
        }
    }
}
