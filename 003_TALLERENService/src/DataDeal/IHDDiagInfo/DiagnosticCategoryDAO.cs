/*
 * Reads and writes the diagnostic_category table with hand-written SQL through the DAOBase helpers
 * Sql, SetParam, Execute and Fill. Insert binds all five columns from the entity. Delete builds
 * its WHERE clause from whichever optional keys are set. The read maps each row back into an
 * IHDDiagnosisCategory for the caller's list. Every statement is scoped by patient_id and
 * visit_id.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagnosticCategoryDAO：数据访问
    /// </summary>
    public class DiagnosticCategoryDAO : DAOBase
    {
        public DiagnosticCategoryDAO(ISession session) : base(session) { }

        /// <summary>
        /// 插入一条诊断分类
        /// </summary>
        public int InsertDiagnosisCategory(IHDDiagnosisCategory clsDiagnosisCategory)
        {
            // Entity fields go to SetParam as they are, and no defaults are filled in here.
            return Execute(Sql("INSERT INTO diagnostic_category (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_code)"
                + " VALUES (:patient_id, :visit_id, :diagnosis_type, :diagnosis_no, :diagnosis_code)")
                .SetParam("patient_id", clsDiagnosisCategory.strPatientID).SetParam("visit_id", clsDiagnosisCategory.nVisitID).SetParam("diagnosis_type", clsDiagnosisCategory.eDiagnosisType)
                .SetParam("diagnosis_no", clsDiagnosisCategory.nDiagnosisNo).SetParam("diagnosis_code", clsDiagnosisCategory.strDiagnosisCode));
        }

        /// <summary>
        /// 删除病人就诊的诊断分类，给了类别、序号、代码时按其过滤
        /// </summary>
        public int DeleteDiagnosisCategory(IHDDiagnosisCategory clsDiagnosisCategory)
        {
            // The SQL text and the parameter bindings are built in two passes that repeat the same
            // three null tests. The passes must stay in step so that every placeholder in the text
            // gets exactly one value. Example: type set, number null and code set gives " AND
            // diagnosis_type = :diagnosis_type AND diagnosis_code = :diagnosis_code". With all
            // three null, every category row of that patient visit is deleted.
            StringBuilder sb = new StringBuilder("DELETE FROM diagnostic_category WHERE patient_id = :patient_id AND visit_id = :visit_id");
            if (clsDiagnosisCategory.eDiagnosisType != null)
            {
                sb.Append(" AND diagnosis_type = :diagnosis_type");
            }
            if (clsDiagnosisCategory.nDiagnosisNo != null)
            {
                sb.Append(" AND diagnosis_no = :diagnosis_no");
            }
            if (clsDiagnosisCategory.strDiagnosisCode != null)
            {
                sb.Append(" AND diagnosis_code = :diagnosis_code");
            }
            // Patient and visit are always bound because the base text always names them.
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("patient_id", clsDiagnosisCategory.strPatientID).SetParam("visit_id", clsDiagnosisCategory.nVisitID);
            if (clsDiagnosisCategory.eDiagnosisType != null)
            {
                clsQuery.SetParam("diagnosis_type", clsDiagnosisCategory.eDiagnosisType);
            }
            if (clsDiagnosisCategory.nDiagnosisNo != null)
            {
                clsQuery.SetParam("diagnosis_no", clsDiagnosisCategory.nDiagnosisNo);
            }
            if (clsDiagnosisCategory.strDiagnosisCode != null)
            {
                clsQuery.SetParam("diagnosis_code", clsDiagnosisCategory.strDiagnosisCode);
            }
            return Execute(clsQuery);
        }

        /// <summary>
        /// 病人就诊的诊断分类
        /// </summary>
        public int GetDiagnosticcategory(string strPatID, int nVisitID, ref IHDDiagnosisCategoryList clsList)
        {
            // Rows come back ordered by type, then number, so each diagnosis type's entries sit
            // together in the list.
            ISQLQuery clsQuery = Sql("SELECT * FROM diagnostic_category WHERE patient_id = :patient_id AND visit_id = :visit_id"
                + " ORDER BY diagnosis_type, diagnosis_no").SetParam("patient_id", strPatID).SetParam("visit_id", nVisitID);
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDDiagnosisCategory clsDiagnosisCategory = new IHDDiagnosisCategory();
                clsDiagnosisCategory.strPatientID = ReadString(clsRow, "patient_id");
                clsDiagnosisCategory.nVisitID = ReadInt(clsRow, "visit_id");
                clsDiagnosisCategory.eDiagnosisType = ReadEnum<IHDEnumDiagnosisType>(clsRow, "diagnosis_type");
                clsDiagnosisCategory.nDiagnosisNo = ReadInt(clsRow, "diagnosis_no");
                clsDiagnosisCategory.strDiagnosisCode = ReadString(clsRow, "diagnosis_code");
                return clsDiagnosisCategory;
            });
        }
    }
}
