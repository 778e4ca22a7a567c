namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// AppUpdateInfoValidate：参数校验
    /// </summary>
    public partial class AppUpdateInfoValidate : ValidateBase
    {
    }
}
