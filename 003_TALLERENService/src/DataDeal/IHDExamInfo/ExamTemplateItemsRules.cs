namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamTemplateItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ExamTemplateItemsRules : RulesBase<ExamTemplateItemsDAO, ExamTemplateItemsValidate>
    {
        public ExamTemplateItemsRules(ExamTemplateItemsDAO clsDAO) : base(clsDAO) { }
    }
}
