namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// IHDChargeInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDChargeInfoRules : RulesBase<IHDChargeInfoDAO, IHDChargeInfoValidate>
    {
        public IHDChargeInfoRules(IHDChargeInfoDAO clsDAO) : base(clsDAO) { }
    }
}
