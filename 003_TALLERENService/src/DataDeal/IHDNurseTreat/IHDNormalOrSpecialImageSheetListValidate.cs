namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNormalOrSpecialImageSheetListValidate：参数校验
    /// </summary>
    public class IHDNormalOrSpecialImageSheetListValidate : ValidateBase
    {
    }
}
