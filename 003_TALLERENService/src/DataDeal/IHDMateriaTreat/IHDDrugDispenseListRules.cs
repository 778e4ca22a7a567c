namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugDispenseListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDDrugDispenseListRules : RulesBase<IHDDrugDispenseListDAO, IHDDrugDispenseListValidate>
    {
        public IHDDrugDispenseListRules(IHDDrugDispenseListDAO clsDAO) : base(clsDAO) { }
    }
}
