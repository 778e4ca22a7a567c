namespace DataDeal.IHDSystemPolicy
{
    /// <summary>
    /// SystemPolicyValidater：参数校验
    /// </summary>
    public class SystemPolicyValidater : ValidateBase, ISystemPolicyValidater
    {
    }
}
