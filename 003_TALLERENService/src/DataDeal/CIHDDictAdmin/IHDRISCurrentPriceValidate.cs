namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDRISCurrentPriceValidate：参数校验
    /// </summary>
    public class IHDRISCurrentPriceValidate : ValidateBase
    {
    }
}
