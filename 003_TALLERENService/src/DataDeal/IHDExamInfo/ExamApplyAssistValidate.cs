namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamApplyAssistValidate：参数校验
    /// </summary>
    public class ExamApplyAssistValidate : ValidateBase
    {
    }
}
