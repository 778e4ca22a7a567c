namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DoctDrugPrescMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DoctDrugPrescMasterRules : RulesBase<DoctDrugPrescMasterDAO, DoctDrugPrescMasterValidate>
    {
        public DoctDrugPrescMasterRules(DoctDrugPrescMasterDAO clsDAO) : base(clsDAO) { }
    }
}
