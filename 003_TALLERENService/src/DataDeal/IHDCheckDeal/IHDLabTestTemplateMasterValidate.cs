namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// IHDLabTestTemplateMasterValidate：参数校验
    /// </summary>
    public partial class IHDLabTestTemplateMasterValidate : ValidateBase
    {
    }
}
