namespace DataDeal.IHDWaitQueueAdmin
{
    /// <summary>
    /// IHDWaitQueueInfoValidate：参数校验
    /// </summary>
    public class IHDWaitQueueInfoValidate : ValidateBase
    {
    }
}
