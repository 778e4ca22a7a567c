/*
 * Reads and writes rows of exam_template_master with raw SQL on an NHibernate session: a
 * department-and-name existence check, new template numbers from a database sequence, insert, full
 * update, rename and delete. Insert and full update share the binder Bind, and the update also
 * uses the SET column list, so the column names in the SQL text, SET and Bind must be kept in
 * step. FetchNewExamTemplateID supplies a value for lExamTemplateID, and InsertExamTemplate writes
 * whatever that field holds into exam_template_id.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamTemplateMasterDAO：数据访问
    /// </summary>
    public class ExamTemplateMasterDAO : DAOBase
    {
        public ExamTemplateMasterDAO(ISession session) : base(session) { }

        /// <summary>
        /// Assigns every column except exam_template_id, which stays in the WHERE clause of the
        /// update. Each :name here needs a matching SetParam in Bind.
        /// </summary>
        private const string SET = "exam_template_name = :exam_template_name, exam_class_name = :exam_class_name, create_dept = :create_dept,"
            + " create_doctor = :create_doctor, create_date = :create_date, exam_reason = :exam_reason, clinic_symptom = :clinic_symptom, physical_sign = :physical_sign,"
            + " clinic_diagnose = :clinic_diagnose, relavant_diagnose = :relavant_diagnose, relavant_lab_test = :relavant_lab_test, require_memo = :require_memo,"
            + " urgency = :urgency, perform_dept_code = :perform_dept_code";

        /// <summary>
        /// 设定检查模板各列的参数
        /// </summary>
        private static ISQLQuery Bind(ISQLQuery clsQuery, IHDExamTemplate clsExamTemplate)
        {
            // Binds all fifteen parameters, exam_template_id included. The INSERT uses it as the
            // key value and the UPDATE uses it in its WHERE clause, so one binder serves both
            // statements.
            return clsQuery.SetParam("exam_template_id", clsExamTemplate.lExamTemplateID).SetParam("exam_template_name", clsExamTemplate.strExamTemplateName).SetParam("exam_class_name", clsExamTemplate.strExamClassName)
                .SetParam("create_dept", clsExamTemplate.strCreateDept).SetParam("create_doctor", clsExamTemplate.strCreateDoctor).SetParam("create_date", clsExamTemplate.dtCreateDate).SetParam("exam_reason", clsExamTemplate.strExamReason)
                .SetParam("clinic_symptom", clsExamTemplate.strClinicSymptom).SetParam("physical_sign", clsExamTemplate.strPhysicalSign).SetParam("clinic_diagnose", clsExamTemplate.strClinicDiagnose)
                .SetParam("relavant_diagnose", clsExamTemplate.strRelavantDiagnose).SetParam("relavant_lab_test", clsExamTemplate.strRelavantLabTest).SetParam("require_memo", clsExamTemplate.strRequireMemo)
                .SetParam("urgency", clsExamTemplate.lUrgency).SetParam("perform_dept_code", clsExamTemplate.strPerformDeptCode);
        }

        /// <summary>
        /// 科室里同名模板是否存在
        /// </summary>
        public int ExistsExamTemplate(string strCreateDept, string strExamTemplateName, ref bool bExist)
        {
            // Counts rows whose department and name both match exactly. Convert.ToInt32 turns
            // whatever numeric type Scalar returns into an int.
            int nCount = System.Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) FROM exam_template_master WHERE create_dept = :create_dept AND exam_template_name = :name")
                .SetParam("create_dept", strCreateDept).SetParam("name", strExamTemplateName)));
            // A count above one also sets true. The method returns the count itself, so a caller
            // can tell zero, one or several apart.
            bExist = nCount > 0;
            return nCount;
        }

        /// <summary>
        /// 从序列取新的模板号
        /// </summary>
        public int FetchNewExamTemplateID(ref long lExamTemplateID)
        {
            // Each call draws a fresh value from exam_template_id_seq. The return value is the
            // constant 1, not a row count.
            lExamTemplateID = NextVal("exam_template_id_seq");
            return 1;
        }

        /// <summary>
        /// 新增检查模板
        /// </summary>
        public int InsertExamTemplate(IHDExamTemplate clsExamTemplate)
        {
            // Inserts all fifteen columns from the object, with the key taken from lExamTemplateID
            // as it stands. Duplicates of department and name are only found by a separate
            // ExistsExamTemplate call.
            return Execute(Bind(Sql("INSERT INTO exam_template_master (exam_template_id, exam_template_name, exam_class_name, create_dept, create_doctor, create_date,"
                + " exam_reason, clinic_symptom, physical_sign, clinic_diagnose, relavant_diagnose, relavant_lab_test, require_memo, urgency, perform_dept_code) VALUES"
                + " (:exam_template_id, :exam_template_name, :exam_class_name, :create_dept, :create_doctor, :create_date, :exam_reason, :clinic_symptom, :physical_sign,"
                + " :clinic_diagnose, :relavant_diagnose, :relavant_lab_test, :require_memo, :urgency, :perform_dept_code)"), clsExamTemplate));
        }

        /// <summary>
        /// 改写检查模板
        /// </summary>
        public int UpdateExamTemplateMaster(IHDExamTemplate clsExamTemplate)
        {
            // Overwrites every column listed in SET from the object, so a field the caller left at
            // its default is written too. The result is the count Execute gives.
            return Execute(Bind(Sql("UPDATE exam_template_master SET " + SET + " WHERE exam_template_id = :exam_template_id"), clsExamTemplate));
        }

        /// <summary>
        /// 改检查模板名
        /// </summary>
        public int UpdateExamTemplateMasterName(long lExamTemplateID, string strExamTemplateName)
        {
            // Touches only exam_template_name, so all other columns keep their stored values.
            return Execute(Sql("UPDATE exam_template_master SET exam_template_name = :name WHERE exam_template_id = :id").SetParam("name", strExamTemplateName).SetParam("id", lExamTemplateID));
        }

        /// <summary>
        /// 删除检查模板
        /// </summary>
        public int DeleteExamTemplateMaster(long lExamTemplateID)
        {
            // Removes only the master row. The template's items are deleted by
            // DeleteExamTemplateItem in ExamTemplateItemsRules, a separate call keyed by the same
            // template number.
            return Execute(Sql("DELETE FROM exam_template_master WHERE exam_template_id = :id").SetParam("id", lExamTemplateID));
        }
    }
}
