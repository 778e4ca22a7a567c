namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDOperatingRoomValidate：参数校验
    /// </summary>
    public partial class IHDOperatingRoomValidate : ValidateBase
    {
    }
}
