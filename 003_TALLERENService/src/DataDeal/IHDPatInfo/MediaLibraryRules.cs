namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// MediaLibraryRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class MediaLibraryRules : RulesBase<MediaLibraryDAO, MediaLibraryValidate>
    {
        public MediaLibraryRules(MediaLibraryDAO clsDAO) : base(clsDAO) { }
    }
}
