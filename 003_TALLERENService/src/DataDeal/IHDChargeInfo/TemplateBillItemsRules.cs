namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// TemplateBillItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class TemplateBillItemsRules : RulesBase<TemplateBillItemsDAO, TemplateBillItemsValidate>
    {
        public TemplateBillItemsRules(TemplateBillItemsDAO clsDAO) : base(clsDAO) { }
    }
}
