namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// StaffDictRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class StaffDictRecRules : RulesBase<StaffDictDAO, StaffDictValidate>
    {
        public StaffDictRecRules(StaffDictDAO clsDAO) : base(clsDAO) { }
    }
}
