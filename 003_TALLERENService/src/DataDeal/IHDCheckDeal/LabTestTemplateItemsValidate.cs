namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestTemplateItemsValidate：参数校验
    /// </summary>
    public class LabTestTemplateItemsValidate : ValidateBase
    {
    }
}
