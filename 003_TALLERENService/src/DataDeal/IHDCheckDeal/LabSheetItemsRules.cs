namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabSheetItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LabSheetItemsRules : RulesBase<LabSheetItemsDAO, LabSheetItemsValidate>
    {
        public LabSheetItemsRules(LabSheetItemsDAO clsDAO) : base(clsDAO) { }
    }
}
