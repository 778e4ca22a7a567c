namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamBillItemsValidate：参数校验
    /// </summary>
    public class ExamBillItemsValidate : ValidateBase
    {
    }
}
