namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// SyncflagRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class SyncflagRules : RulesBase<SyncflagDAO, SyncflagValidate>
    {
        public SyncflagRules(SyncflagDAO clsDAO) : base(clsDAO) { }
    }
}
