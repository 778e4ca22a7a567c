namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugDispenseRecListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDDrugDispenseRecListRules : RulesBase<IHDDrugDispenseRecListDAO, IHDDrugDispenseRecListValidate>
    {
        public IHDDrugDispenseRecListRules(IHDDrugDispenseRecListDAO clsDAO) : base(clsDAO) { }
    }
}
