namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// InpRcptFeeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class InpRcptFeeDictRules : RulesBase<InpRcptFeeDictDAO, InpRcptFeeDictValidate>
    {
        public InpRcptFeeDictRules(InpRcptFeeDictDAO clsDAO) : base(clsDAO) { }
    }
}
