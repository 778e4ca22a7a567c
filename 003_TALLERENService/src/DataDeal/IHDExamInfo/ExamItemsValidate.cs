namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamItemsValidate：参数校验
    /// </summary>
    public class ExamItemsValidate : ValidateBase
    {
    }
}
