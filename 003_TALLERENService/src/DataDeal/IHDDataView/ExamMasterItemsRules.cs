namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ExamMasterItemsRules : RulesBase<ExamMasterItemsDAO, ExamMasterItemsValidate>
    {
        public ExamMasterItemsRules(ExamMasterItemsDAO clsDAO) : base(clsDAO) { }
    }
}
