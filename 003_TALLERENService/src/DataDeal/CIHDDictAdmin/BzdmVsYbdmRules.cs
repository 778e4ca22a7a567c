namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BzdmVsYbdmRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class BzdmVsYbdmRules : RulesBase<BzdmVsYbdmDAO, BzdmVsYbdmValidate>
    {
        public BzdmVsYbdmRules(BzdmVsYbdmDAO clsDAO) : base(clsDAO) { }
    }
}
