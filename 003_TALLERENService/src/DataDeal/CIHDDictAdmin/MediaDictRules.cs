namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MediaDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class MediaDictRules : RulesBase<MediaDictDAO, MediaDictValidate>
    {
        public MediaDictRules(MediaDictDAO clsDAO) : base(clsDAO) { }
    }
}
