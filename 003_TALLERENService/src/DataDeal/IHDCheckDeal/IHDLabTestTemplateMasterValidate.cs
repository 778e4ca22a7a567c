namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// IHDLabTestTemplateMasterValidate：参数校验
    /// </summary>
    public class IHDLabTestTemplateMasterValidate : ValidateBase
    {
    }
}
