namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// IHDStaffListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDStaffListRules : RulesBase<IHDStaffListDAO, IHDStaffListValidate>
    {
        public IHDStaffListRules(IHDStaffListDAO clsDAO) : base(clsDAO) { }
    }
}
