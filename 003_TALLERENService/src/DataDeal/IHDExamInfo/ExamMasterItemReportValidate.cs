namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamMasterItemReportValidate：参数校验
    /// </summary>
    public partial class ExamMasterItemReportValidate : ValidateBase
    {
    }
}
