namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DrugPrescDetailTempRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DrugPrescDetailTempRules : RulesBase<DrugPrescDetailTempDAO, DrugPrescDetailTempValidate>
    {
        public DrugPrescDetailTempRules(DrugPrescDetailTempDAO clsDAO) : base(clsDAO) { }
    }
}
