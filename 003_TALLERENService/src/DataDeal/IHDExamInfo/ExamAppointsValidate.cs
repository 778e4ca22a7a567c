namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamAppointsValidate：参数校验
    /// </summary>
    public class ExamAppointsValidate : ValidateBase
    {
    }
}
