namespace DataDeal.IHDADT
{
    /// <summary>
    /// HospitalIndexRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class HospitalIndexRules : RulesBase<HospitalIndexDAO, HospitalIndexValidate>
    {
        public HospitalIndexRules(HospitalIndexDAO clsDAO) : base(clsDAO) { }
    }
}
