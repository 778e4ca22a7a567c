namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDDeptInfoValidate：参数校验
    /// </summary>
    public partial class IHDDeptInfoValidate : ValidateBase
    {
    }
}
