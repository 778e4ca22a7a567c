namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpOrdersRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OutpOrdersRules : RulesBase<OutpOrdersDAO, OutpOrdersValidate>
    {
        public OutpOrdersRules(OutpOrdersDAO clsDAO) : base(clsDAO) { }
    }
}
