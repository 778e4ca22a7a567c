namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// IHDInpPatInfoValidate：参数校验
    /// </summary>
    public class IHDInpPatInfoValidate : ValidateBase
    {
    }
}
