namespace DataDeal.IHDWaitQueueAdmin
{
    /// <summary>
    /// OutpWaitQueueValidate：参数校验
    /// </summary>
    public partial class OutpWaitQueueValidate : ValidateBase
    {
    }
}
