namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemDataRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ExamMasterItemDataRules : RulesBase<ExamMasterItemDataDAO, ExamMasterItemDataValidate>
    {
        public ExamMasterItemDataRules(ExamMasterItemDataDAO clsDAO) : base(clsDAO) { }
    }
}
