namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamMasterValidate：参数校验
    /// </summary>
    public class ExamMasterValidate : ValidateBase
    {
    }
}
