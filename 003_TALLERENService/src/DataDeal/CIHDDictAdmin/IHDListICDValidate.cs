namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDListICDValidate：参数校验
    /// </summary>
    public class IHDListICDValidate : ValidateBase
    {
    }
}
