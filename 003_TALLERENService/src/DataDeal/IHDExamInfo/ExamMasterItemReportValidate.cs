namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamMasterItemReportValidate：参数校验
    /// </summary>
    public class ExamMasterItemReportValidate : ValidateBase
    {
    }
}
