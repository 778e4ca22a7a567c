namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamApplyAssistValidate：参数校验
    /// </summary>
    public partial class ExamApplyAssistValidate : ValidateBase
    {
    }
}
