namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNurseMealListValidate：参数校验
    /// </summary>
    public class IHDNurseMealListValidate : ValidateBase
    {
    }
}
