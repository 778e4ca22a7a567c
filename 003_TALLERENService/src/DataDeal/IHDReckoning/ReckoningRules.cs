namespace DataDeal.IHDReckoning
{
    /// <summary>
    /// ReckoningRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ReckoningRules : RulesBase<ReckoningDAO, ReckoningValidate>
    {
        public ReckoningRules(ReckoningDAO clsDAO) : base(clsDAO) { }
    }
}
