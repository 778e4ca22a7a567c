namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDListDrugSpecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDListDrugSpecRules : RulesBase<IHDListDrugSpecDAO, IHDListDrugSpecValidate>
    {
        public IHDListDrugSpecRules(IHDListDrugSpecDAO clsDAO) : base(clsDAO) { }
    }
}
