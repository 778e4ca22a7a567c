namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// ScheduledOperationNameValidate：参数校验
    /// </summary>
    public partial class ScheduledOperationNameValidate : ValidateBase
    {
    }
}
