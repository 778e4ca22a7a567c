namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MrValueDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class MrValueDictRules : RulesBase<MrValueDictDAO, MrValueDictValidate>
    {
        public MrValueDictRules(MrValueDictDAO clsDAO) : base(clsDAO) { }
    }
}
