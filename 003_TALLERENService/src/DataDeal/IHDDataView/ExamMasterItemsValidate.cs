namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemsValidate：参数校验
    /// </summary>
    public class ExamMasterItemsValidate : ValidateBase
    {
    }
}
