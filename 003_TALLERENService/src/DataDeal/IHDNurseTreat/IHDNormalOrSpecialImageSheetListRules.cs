namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNormalOrSpecialImageSheetListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDNormalOrSpecialImageSheetListRules : RulesBase<IHDNormalOrSpecialImageSheetListDAO, IHDNormalOrSpecialImageSheetListValidate>
    {
        public IHDNormalOrSpecialImageSheetListRules(IHDNormalOrSpecialImageSheetListDAO clsDAO) : base(clsDAO) { }
    }
}
