namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IdentityDictValidate：参数校验
    /// </summary>
    public partial class IdentityDictValidate : ValidateBase
    {
    }
}
