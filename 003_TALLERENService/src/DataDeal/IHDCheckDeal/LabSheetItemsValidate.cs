namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabSheetItemsValidate：参数校验
    /// </summary>
    public class LabSheetItemsValidate : ValidateBase
    {
    }
}
