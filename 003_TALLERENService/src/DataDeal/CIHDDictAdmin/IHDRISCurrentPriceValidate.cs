namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDRISCurrentPriceValidate：参数校验
    /// </summary>
    public partial class IHDRISCurrentPriceValidate : ValidateBase
    {
    }
}
