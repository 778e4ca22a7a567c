namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabSheetItemsValidate：参数校验
    /// </summary>
    public partial class LabSheetItemsValidate : ValidateBase
    {
    }
}
