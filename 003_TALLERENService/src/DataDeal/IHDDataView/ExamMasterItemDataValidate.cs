namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemDataValidate：参数校验
    /// </summary>
    public class ExamMasterItemDataValidate : ValidateBase
    {
    }
}
