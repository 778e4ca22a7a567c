namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// DeptDictValidate：参数校验
    /// </summary>
    public class DeptDictValidate : ValidateBase
    {
    }
}
