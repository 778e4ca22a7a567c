namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// DeptDictValidate：参数校验
    /// </summary>
    public partial class DeptDictValidate : ValidateBase
    {
    }
}
