namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// AppUpdateValidate：参数校验
    /// </summary>
    public class AppUpdateValidate : ValidateBase
    {
    }
}
