namespace DataDeal.IHDSystemPolicy
{
    /// <summary>
    /// SystemPolicyRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class SystemPolicyRule : RulesBase<SystemPolicyDAO, SystemPolicyValidater>
    {
        public SystemPolicyRule(SystemPolicyDAO clsDAO) : base(clsDAO) { }
    }
}
