namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// IHDInHosPrescListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDInHosPrescListRules : RulesBase<IHDInHosPrescListDAO, IHDInHosPrescListValidate>
    {
        public IHDInHosPrescListRules(IHDInHosPrescListDAO clsDAO) : base(clsDAO) { }
    }
}
