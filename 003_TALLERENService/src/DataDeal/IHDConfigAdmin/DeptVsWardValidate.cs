namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// DeptVsWardValidate：参数校验
    /// </summary>
    public partial class DeptVsWardValidate : ValidateBase
    {
    }
}
