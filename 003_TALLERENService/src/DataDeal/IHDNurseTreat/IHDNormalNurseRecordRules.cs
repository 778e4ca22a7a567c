namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNormalNurseRecordRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDNormalNurseRecordRules : RulesBase<IHDNormalNurseRecordDAO, IHDNormalNurseRecordValidate>
    {
        public IHDNormalNurseRecordRules(IHDNormalNurseRecordDAO clsDAO) : base(clsDAO) { }
    }
}
