namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationReportValidate：参数校验
    /// </summary>
    public partial class OperationReportValidate : ValidateBase
    {
    }
}
