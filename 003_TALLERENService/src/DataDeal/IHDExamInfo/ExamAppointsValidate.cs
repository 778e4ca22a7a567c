namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamAppointsValidate：参数校验
    /// </summary>
    public partial class ExamAppointsValidate : ValidateBase
    {
    }
}
