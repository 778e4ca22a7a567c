namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamTemplateMasterValidate：参数校验
    /// </summary>
    public partial class ExamTemplateMasterValidate : ValidateBase
    {
    }
}
