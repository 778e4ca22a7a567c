namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DoctDrugPrescDetailRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DoctDrugPrescDetailRules : RulesBase<DoctDrugPrescDetailDAO, DoctDrugPrescDetailValidate>
    {
        public DoctDrugPrescDetailRules(DoctDrugPrescDetailDAO clsDAO) : base(clsDAO) { }
    }
}
