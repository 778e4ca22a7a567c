namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDListICDRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDListICDRules : RulesBase<IHDListICDDAO, IHDListICDValidate>
    {
        public IHDListICDRules(IHDListICDDAO clsDAO) : base(clsDAO) { }
    }
}
