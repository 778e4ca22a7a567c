namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDInPatBasicInfoListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDInPatBasicInfoListRules : RulesBase<IHDInPatBasicInfoListDAO, IHDInPatBasicInfoListValidate>
    {
        public IHDInPatBasicInfoListRules(IHDInPatBasicInfoListDAO clsDAO) : base(clsDAO) { }
    }
}
