namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationReportValidate：参数校验
    /// </summary>
    public class OperationReportValidate : ValidateBase
    {
    }
}
