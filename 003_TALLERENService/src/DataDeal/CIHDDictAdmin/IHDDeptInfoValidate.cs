namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDDeptInfoValidate：参数校验
    /// </summary>
    public class IHDDeptInfoValidate : ValidateBase
    {
    }
}
