namespace DataDeal.IHDWaitQueueAdmin
{
    /// <summary>
    /// OutpWaitQueueValidate：参数校验
    /// </summary>
    public class OutpWaitQueueValidate : ValidateBase
    {
    }
}
