namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// IHDLabTestTemplateMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDLabTestTemplateMasterRules : RulesBase<IHDLabTestTemplateMasterDAO, IHDLabTestTemplateMasterValidate>
    {
        public IHDLabTestTemplateMasterRules(IHDLabTestTemplateMasterDAO clsDAO) : base(clsDAO) { }
    }
}
