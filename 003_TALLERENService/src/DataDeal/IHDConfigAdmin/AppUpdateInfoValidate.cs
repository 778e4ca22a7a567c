namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// AppUpdateInfoValidate：参数校验
    /// </summary>
    public class AppUpdateInfoValidate : ValidateBase
    {
    }
}
