namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestTemplateMasterValidate：参数校验
    /// </summary>
    public class LabTestTemplateMasterValidate : ValidateBase
    {
    }
}
