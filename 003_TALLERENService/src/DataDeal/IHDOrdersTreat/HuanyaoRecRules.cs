namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// HuanyaoRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class HuanyaoRecRules : RulesBase<HuanyaoRecDAO, HuanyaoRecValidate>
    {
        public HuanyaoRecRules(HuanyaoRecDAO clsDAO) : base(clsDAO) { }
    }
}
