namespace DataDeal.IHDSystemPolicy
{
    public partial class SystemPolicyValidater : ISystemPolicyValidater
    {
    }
}
