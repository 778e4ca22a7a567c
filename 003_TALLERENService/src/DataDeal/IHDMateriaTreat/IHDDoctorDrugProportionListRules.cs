namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDoctorDrugProportionListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDDoctorDrugProportionListRules : RulesBase<IHDDoctorDrugProportionListDAO, IHDDoctorDrugProportionListValidate>
    {
        public IHDDoctorDrugProportionListRules(IHDDoctorDrugProportionListDAO clsDAO) : base(clsDAO) { }
    }
}
