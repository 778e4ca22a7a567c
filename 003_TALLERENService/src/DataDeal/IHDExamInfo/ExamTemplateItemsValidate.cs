namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamTemplateItemsValidate：参数校验
    /// </summary>
    public class ExamTemplateItemsValidate : ValidateBase
    {
    }
}
