namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// RemindValidate：参数校验
    /// </summary>
    public class RemindValidate : ValidateBase
    {
    }
}
