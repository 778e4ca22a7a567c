namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpPrescRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OutpPrescRules : RulesBase<OutpPrescDAO, OutpPrescValidate>
    {
        public OutpPrescRules(OutpPrescDAO clsDAO) : base(clsDAO) { }
    }
}
