namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDDeptInfoValidate：参数校验
    /// </summary>
    public partial class IHDDeptInfoValidate : ValidateBase
    {
    }
}
