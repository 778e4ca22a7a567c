using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class IHDExamTemplateListDAO
    {
        /// <summary>
        /// 科室的检查模板（带科室名与执行科室名），按模板号排序
        /// </summary>
        public int GetExamTemplateList(string strDeptCode, IHDExamTemplateList clsList)
        {
            return Fill(clsList, Sql("SELECT t.*, d.dept_name, e.dept_name AS perform_dept_name FROM exam_template_master t LEFT JOIN dept_dict d ON d.dept_code = t.create_dept"
                + " LEFT JOIN dept_dict e ON e.dept_code = t.perform_dept_code WHERE t.create_dept = :create_dept ORDER BY t.exam_template_id").P("create_dept", strDeptCode),
                r => new IHDExamTemplate
                {
                    lExamTemplateID = L(r, "exam_template_id"),
                    strExamTemplateName = S(r, "exam_template_name"),
                    strExamClassName = S(r, "exam_class_name"),
                    strCreateDept = S(r, "create_dept"),
                    strDeptName = S(r, "dept_name"),
                    strCreateDoctor = S(r, "create_doctor"),
                    dtCreateDate = DT(r, "create_date"),
                    strExamReason = S(r, "exam_reason"),
                    strClinicSymptom = S(r, "clinic_symptom"),
                    strPhysicalSign = S(r, "physical_sign"),
                    strClinicDiagnose = S(r, "clinic_diagnose"),
                    strRelavantDiagnose = S(r, "relavant_diagnose"),
                    strRelavantLabTest = S(r, "relavant_lab_test"),
                    strRequireMemo = S(r, "require_memo"),
                    lUrgency = L(r, "urgency"),
                    strPerformDeptCode = S(r, "perform_dept_code"),
                    strPerformDeptName = S(r, "perform_dept_name")
                });
        }
    }
}
