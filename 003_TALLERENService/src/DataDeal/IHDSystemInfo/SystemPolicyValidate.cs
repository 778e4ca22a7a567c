namespace DataDeal.IHDSystemInfo
{
    /// <summary>
    /// SystemPolicyValidate：参数校验
    /// </summary>
    public class SystemPolicyValidate : ValidateBase
    {
    }
}
