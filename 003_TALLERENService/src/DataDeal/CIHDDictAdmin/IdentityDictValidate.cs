namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IdentityDictValidate：参数校验
    /// </summary>
    public class IdentityDictValidate : ValidateBase
    {
    }
}
