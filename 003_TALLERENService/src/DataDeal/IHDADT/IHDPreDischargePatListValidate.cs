namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDPreDischargePatListValidate：参数校验
    /// </summary>
    public partial class IHDPreDischargePatListValidate : ValidateBase
    {
    }
}
