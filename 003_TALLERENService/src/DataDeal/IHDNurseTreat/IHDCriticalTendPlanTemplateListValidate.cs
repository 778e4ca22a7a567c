namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDCriticalTendPlanTemplateListValidate：参数校验
    /// </summary>
    public partial class IHDCriticalTendPlanTemplateListValidate : ValidateBase
    {
    }
}
