namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDGroupDeptValidate：参数校验
    /// </summary>
    public class IHDGroupDeptValidate : ValidateBase
    {
    }
}
