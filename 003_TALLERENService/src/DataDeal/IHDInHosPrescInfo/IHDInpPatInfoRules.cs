namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// IHDInpPatInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDInpPatInfoRules : RulesBase<IHDInpPatInfoDAO, IHDInpPatInfoValidate>
    {
        public IHDInpPatInfoRules(IHDInpPatInfoDAO clsDAO) : base(clsDAO) { }
    }
}
