namespace DataDeal.IHDSystemPolicy
{
    /// <summary>
    /// SystemPolicyValidater：参数校验
    /// </summary>
    public partial class SystemPolicyValidater : ValidateBase
    {
    }
}
