namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// IHDInpPatInfoValidate：参数校验
    /// </summary>
    public partial class IHDInpPatInfoValidate : ValidateBase
    {
    }
}
