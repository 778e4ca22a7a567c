namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpMrRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OutpMrRules : RulesBase<OutpMrDAO, OutpMrValidate>
    {
        public OutpMrRules(OutpMrDAO clsDAO) : base(clsDAO) { }
    }
}
