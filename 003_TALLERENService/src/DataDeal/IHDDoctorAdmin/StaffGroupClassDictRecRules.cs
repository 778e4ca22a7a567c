namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// StaffGroupClassDictRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class StaffGroupClassDictRecRules : RulesBase<StaffGroupClassDictDAO, StaffGroupClassDictValidate>
    {
        public StaffGroupClassDictRecRules(StaffGroupClassDictDAO clsDAO) : base(clsDAO) { }
    }
}
