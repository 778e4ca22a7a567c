namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ExamItemsRules : RulesBase<ExamItemsDAO, ExamItemsValidate>
    {
        public ExamItemsRules(ExamItemsDAO clsDAO) : base(clsDAO) { }
    }
}
