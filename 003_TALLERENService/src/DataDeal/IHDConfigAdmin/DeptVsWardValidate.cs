namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// DeptVsWardValidate：参数校验
    /// </summary>
    public class DeptVsWardValidate : ValidateBase
    {
    }
}
