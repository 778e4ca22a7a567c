namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpTreatRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OutpTreatRecRules : RulesBase<OutpTreatRecDAO, OutpTreatRecValidate>
    {
        public OutpTreatRecRules(OutpTreatRecDAO clsDAO) : base(clsDAO) { }
    }
}
