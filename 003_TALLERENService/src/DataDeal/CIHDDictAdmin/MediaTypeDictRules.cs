namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MediaTypeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class MediaTypeDictRules : RulesBase<MediaTypeDictDAO, MediaTypeDictValidate>
    {
        public MediaTypeDictRules(MediaTypeDictDAO clsDAO) : base(clsDAO) { }
    }
}
