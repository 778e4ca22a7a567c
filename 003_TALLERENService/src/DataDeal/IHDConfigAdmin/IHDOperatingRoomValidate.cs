namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDOperatingRoomValidate：参数校验
    /// </summary>
    public class IHDOperatingRoomValidate : ValidateBase
    {
    }
}
