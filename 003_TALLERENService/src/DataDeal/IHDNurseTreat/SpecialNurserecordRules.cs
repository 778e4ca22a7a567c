namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// SpecialNurserecordRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class SpecialNurserecordRules : RulesBase<SpecialNurserecordDAO, SpecialNurserecordValidate>
    {
        public SpecialNurserecordRules(SpecialNurserecordDAO clsDAO) : base(clsDAO) { }
    }
}
