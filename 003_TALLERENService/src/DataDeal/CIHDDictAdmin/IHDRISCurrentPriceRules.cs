namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDRISCurrentPriceRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDRISCurrentPriceRules : RulesBase<IHDRISCurrentPriceDAO, IHDRISCurrentPriceValidate>
    {
        public IHDRISCurrentPriceRules(IHDRISCurrentPriceDAO clsDAO) : base(clsDAO) { }
    }
}
