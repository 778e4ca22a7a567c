namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpDoctorPrescItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OutpDoctorPrescItemsRules : RulesBase<OutpDoctorPrescItemsDAO, OutpDoctorPrescItemsValidate>
    {
        public OutpDoctorPrescItemsRules(OutpDoctorPrescItemsDAO clsDAO) : base(clsDAO) { }
    }
}
