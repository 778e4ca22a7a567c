namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// InpChargeItemTempRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class InpChargeItemTempRules : RulesBase<InpChargeItemTempDAO, InpChargeItemTempValidate>
    {
        public InpChargeItemTempRules(InpChargeItemTempDAO clsDAO) : base(clsDAO) { }
    }
}
