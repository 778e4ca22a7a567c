namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// NewInPatsListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class NewInPatsListRule : RulesBase<NewInPatsListDAO, NewInPatsListValidate>
    {
        public NewInPatsListRule(NewInPatsListDAO clsDAO) : base(clsDAO) { }
    }
}
