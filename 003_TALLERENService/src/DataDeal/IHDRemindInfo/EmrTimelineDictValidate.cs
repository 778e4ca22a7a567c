namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// EmrTimelineDictValidate：参数校验
    /// </summary>
    public class EmrTimelineDictValidate : ValidateBase
    {
    }
}
