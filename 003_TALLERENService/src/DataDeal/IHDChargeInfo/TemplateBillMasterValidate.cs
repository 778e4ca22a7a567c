namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// TemplateBillMasterValidate：参数校验
    /// </summary>
    public class TemplateBillMasterValidate : ValidateBase
    {
    }
}
