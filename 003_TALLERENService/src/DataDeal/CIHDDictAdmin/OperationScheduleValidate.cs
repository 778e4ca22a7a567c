namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationScheduleValidate：参数校验
    /// </summary>
    public partial class OperationScheduleValidate : ValidateBase
    {
    }
}
