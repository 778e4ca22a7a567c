namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// IHDInHosPrescListValidate：参数校验
    /// </summary>
    public partial class IHDInHosPrescListValidate : ValidateBase
    {
    }
}
