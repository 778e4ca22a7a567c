namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamTemplateMasterValidate：参数校验
    /// </summary>
    public class ExamTemplateMasterValidate : ValidateBase
    {
    }
}
