namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemDataValidate：参数校验
    /// </summary>
    public partial class ExamMasterItemDataValidate : ValidateBase
    {
    }
}
