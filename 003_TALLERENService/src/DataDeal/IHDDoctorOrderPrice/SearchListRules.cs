namespace DataDeal.IHDDoctorOrderPrice
{
    /// <summary>
    /// SearchListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class SearchListRules : RulesBase<SearchListDAO, SearchListValidate>
    {
        public SearchListRules(SearchListDAO clsDAO) : base(clsDAO) { }
    }
}
