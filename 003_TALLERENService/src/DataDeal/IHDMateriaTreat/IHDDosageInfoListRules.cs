namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDosageInfoListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDDosageInfoListRules : RulesBase<IHDDosageInfoListDAO, IHDDosageInfoListValidate>
    {
        public IHDDosageInfoListRules(IHDDosageInfoListDAO clsDAO) : base(clsDAO) { }
    }
}
