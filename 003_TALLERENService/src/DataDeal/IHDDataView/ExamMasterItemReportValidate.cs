namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemReportValidate：参数校验
    /// </summary>
    public class ExamMasterItemReportValidate : ValidateBase
    {
    }
}
