namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// ScheduledOperationNameValidate：参数校验
    /// </summary>
    public class ScheduledOperationNameValidate : ValidateBase
    {
    }
}
