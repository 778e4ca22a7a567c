namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugMixedInfoListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDDrugMixedInfoListRules : RulesBase<IHDDrugMixedInfoListDAO, IHDDrugMixedInfoListValidate>
    {
        public IHDDrugMixedInfoListRules(IHDDrugMixedInfoListDAO clsDAO) : base(clsDAO) { }
    }
}
