namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestItemsValidate：参数校验
    /// </summary>
    public partial class LabTestItemsValidate : ValidateBase
    {
    }
}
