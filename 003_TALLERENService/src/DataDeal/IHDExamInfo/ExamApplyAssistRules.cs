namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamApplyAssistRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ExamApplyAssistRules : RulesBase<ExamApplyAssistDAO, ExamApplyAssistValidate>
    {
        public ExamApplyAssistRules(ExamApplyAssistDAO clsDAO) : base(clsDAO) { }
    }
}
