namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// IHDInHosPrescListValidate：参数校验
    /// </summary>
    public class IHDInHosPrescListValidate : ValidateBase
    {
    }
}
