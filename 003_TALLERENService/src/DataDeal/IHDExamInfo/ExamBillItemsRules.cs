namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamBillItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ExamBillItemsRules : RulesBase<ExamBillItemsDAO, ExamBillItemsValidate>
    {
        public ExamBillItemsRules(ExamBillItemsDAO clsDAO) : base(clsDAO) { }
    }
}
