namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// TrailItemsValidate：参数校验
    /// </summary>
    public class TrailItemsValidate : ValidateBase
    {
    }
}
