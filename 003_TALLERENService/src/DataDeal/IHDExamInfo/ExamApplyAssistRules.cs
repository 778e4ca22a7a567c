/*
 * Checks that the query and its exam class are present before ExamApplyAssistDAO looks up the help
 * text. The sub-class stays optional, and the returned count is the DAO's match count.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamApplyAssistRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamApplyAssistRules : RulesBase<ExamApplyAssistDAO, ExamApplyAssistValidate>
    {
        public ExamApplyAssistRules(ExamApplyAssistDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 检查申请辅助信息，检查类别必填
        /// </summary>
        public int GetExamApplyAssist(IHDExamApplyAssistQry clsQry, ref IHDExamApplyAssist clsExamApplyAssist)
        {
            m_clsValidate.CheckRequired(clsQry, "clsExamAppQry");
            m_clsValidate.CheckRequired(clsQry.strExamClass, "clsExamAppQry.strExamClass");
            return m_clsDAO.GetExamApplyAssist(clsQry, ref clsExamApplyAssist);
        }
    }
}
