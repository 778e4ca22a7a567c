namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// TemplateBillMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class TemplateBillMasterRules : RulesBase<TemplateBillMasterDAO, TemplateBillMasterValidate>
    {
        public TemplateBillMasterRules(TemplateBillMasterDAO clsDAO) : base(clsDAO) { }
    }
}
