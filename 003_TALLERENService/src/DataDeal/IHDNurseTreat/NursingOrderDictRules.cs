namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NursingOrderDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class NursingOrderDictRules : RulesBase<NursingOrderDictDAO, NursingOrderDictValidate>
    {
        public NursingOrderDictRules(NursingOrderDictDAO clsDAO) : base(clsDAO) { }
    }
}
