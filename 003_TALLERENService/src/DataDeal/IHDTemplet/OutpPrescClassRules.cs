namespace DataDeal.IHDTemplet
{
    /// <summary>
    /// OutpPrescClassRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OutpPrescClassRules : RulesBase<OutpPrescClassDAO, OutpPrescClassValidate>
    {
        public OutpPrescClassRules(OutpPrescClassDAO clsDAO) : base(clsDAO) { }
    }
}
