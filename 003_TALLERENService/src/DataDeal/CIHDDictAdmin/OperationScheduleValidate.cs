namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationScheduleValidate：参数校验
    /// </summary>
    public class OperationScheduleValidate : ValidateBase
    {
    }
}
