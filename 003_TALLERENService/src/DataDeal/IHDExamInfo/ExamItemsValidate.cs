namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamItemsValidate：参数校验
    /// </summary>
    public partial class ExamItemsValidate : ValidateBase
    {
    }
}
