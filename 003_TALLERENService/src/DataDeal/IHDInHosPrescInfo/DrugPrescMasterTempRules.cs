namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DrugPrescMasterTempRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DrugPrescMasterTempRules : RulesBase<DrugPrescMasterTempDAO, DrugPrescMasterTempValidate>
    {
        public DrugPrescMasterTempRules(DrugPrescMasterTempDAO clsDAO) : base(clsDAO) { }
    }
}
