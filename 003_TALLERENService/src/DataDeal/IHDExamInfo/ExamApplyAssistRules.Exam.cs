using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class ExamApplyAssistRules
    {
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
