namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDPreDischargePatListValidate：参数校验
    /// </summary>
    public class IHDPreDischargePatListValidate : ValidateBase
    {
    }
}
