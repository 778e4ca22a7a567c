/*
 * Lists a department's exam templates with department names filled in. One query reads every
 * column of exam_template_master and looks up two names in dept_dict, one for the creating
 * department and one for the performing department.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDExamTemplateListDAO：数据访问
    /// </summary>
    public class IHDExamTemplateListDAO : DAOBase
    {
        public IHDExamTemplateListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 科室的检查模板（带科室名与执行科室名），按模板号排序
        /// </summary>
        public int GetExamTemplateList(string strDeptCode, IHDExamTemplateList clsList)
        {
            // dept_dict is joined twice, under the aliases d and e. The second name is aliased
            // perform_dept_name so the two dept_name columns stay apart. A code with no dictionary
            // entry still returns its template, with that name null. Rows are ordered by template
            // number.
            return Fill(clsList, Sql("SELECT t.*, d.dept_name, e.dept_name AS perform_dept_name FROM exam_template_master t LEFT JOIN dept_dict d ON d.dept_code = t.create_dept"
                + " LEFT JOIN dept_dict e ON e.dept_code = t.perform_dept_code WHERE t.create_dept = :create_dept ORDER BY t.exam_template_id").SetParam("create_dept", strDeptCode),
                clsRow => new IHDExamTemplate
                {
                    lExamTemplateID = ReadLong(clsRow, "exam_template_id"),
                    strExamTemplateName = ReadString(clsRow, "exam_template_name"),
                    strExamClassName = ReadString(clsRow, "exam_class_name"),
                    strCreateDept = ReadString(clsRow, "create_dept"),
                    strDeptName = ReadString(clsRow, "dept_name"),
                    strCreateDoctor = ReadString(clsRow, "create_doctor"),
                    dtCreateDate = ReadDateTime(clsRow, "create_date"),
                    strExamReason = ReadString(clsRow, "exam_reason"),
                    strClinicSymptom = ReadString(clsRow, "clinic_symptom"),
                    strPhysicalSign = ReadString(clsRow, "physical_sign"),
                    strClinicDiagnose = ReadString(clsRow, "clinic_diagnose"),
                    strRelavantDiagnose = ReadString(clsRow, "relavant_diagnose"),
                    strRelavantLabTest = ReadString(clsRow, "relavant_lab_test"),
                    strRequireMemo = ReadString(clsRow, "require_memo"),
                    lUrgency = ReadLong(clsRow, "urgency"),
                    strPerformDeptCode = ReadString(clsRow, "perform_dept_code"),
                    strPerformDeptName = ReadString(clsRow, "perform_dept_name")
                });
        }
    }
}
