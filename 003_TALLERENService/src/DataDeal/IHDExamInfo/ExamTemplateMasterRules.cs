/*
 * Business rules for exam template master rows. Each public method runs its own required-field
 * checks through m_clsValidate, then passes the call unchanged to ExamTemplateMasterDAO and
 * returns the DAO's count. The checks differ per method: insert needs the number and the name,
 * full update needs only the number, and rename needs only the name.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamTemplateMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamTemplateMasterRules : RulesBase<ExamTemplateMasterDAO, ExamTemplateMasterValidate>
    {
        public ExamTemplateMasterRules(ExamTemplateMasterDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 科室里同名模板是否存在，科室与模板名必填
        /// </summary>
        public int ExistsExamTemplate(string strCreateDept, string strExamTemplateName, ref bool bExist)
        {
            // Both values are checked because the DAO matches on department and name together,
            // each by equality.
            m_clsValidate.CheckRequired(strCreateDept, "strCreateDept");
            m_clsValidate.CheckRequired(strExamTemplateName, "strExamTemplateName");
            return m_clsDAO.ExistsExamTemplate(strCreateDept, strExamTemplateName, ref bExist);
        }

        /// <summary>
        /// 新的模板号
        /// </summary>
        public int FetchNewExamTemplateID(ref long lExamTemplateID)
        {
            // No check here; the new number comes back through the ref parameter, and the DAO
            // shown returns 1.
            return m_clsDAO.FetchNewExamTemplateID(ref lExamTemplateID);
        }

        /// <summary>
        /// 新增检查模板，模板号与模板名必填
        /// </summary>
        public int InsertExamTemplate(IHDExamTemplate clsExamTemplate)
        {
            // Three checks in order: the object, its number, its name. Other columns such as the
            // department go to the DAO unchecked.
            m_clsValidate.CheckRequired(clsExamTemplate, "clsExamTemplate");
            m_clsValidate.CheckRequired(clsExamTemplate.lExamTemplateID, "clsExamTemplate.lExamTemplateID");
            m_clsValidate.CheckRequired(clsExamTemplate.strExamTemplateName, "clsExamTemplate.strExamTemplateName");
            return m_clsDAO.InsertExamTemplate(clsExamTemplate);
        }

        /// <summary>
        /// 改写检查模板，模板号必填
        /// </summary>
        public int UpdateExamTemplateMaster(IHDExamTemplate clsExamTemplate)
        {
            // Only the object and its number are checked, yet the DAO overwrites every column in
            // SET, so an empty name here is written as it stands.
            m_clsValidate.CheckRequired(clsExamTemplate, "IHDExamTemplate");
            m_clsValidate.CheckRequired(clsExamTemplate.lExamTemplateID, "IHDExamTemplate.lExamTemplateID");
            return m_clsDAO.UpdateExamTemplateMaster(clsExamTemplate);
        }

        /// <summary>
        /// 改检查模板名，模板名必填
        /// </summary>
        public int UpdateExamTemplateMasterName(long lExamTemplateID, string strExamTemplateName)
        {
            // Only the new name is checked; the template number goes to the DAO as given.
            m_clsValidate.CheckRequired(strExamTemplateName, "strExamTemplateName");
            return m_clsDAO.UpdateExamTemplateMasterName(lExamTemplateID, strExamTemplateName);
        }

        /// <summary>
        /// 删除检查模板
        /// </summary>
        public int DeleteExamTemplateMaster(long lExamTemplateID)
        {
            // The number is not checked before the delete.
            return m_clsDAO.DeleteExamTemplateMaster(lExamTemplateID);
        }
    }
}
