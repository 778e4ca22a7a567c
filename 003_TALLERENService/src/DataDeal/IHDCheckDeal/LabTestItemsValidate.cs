namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestItemsValidate：参数校验
    /// </summary>
    public class LabTestItemsValidate : ValidateBase
    {
    }
}
