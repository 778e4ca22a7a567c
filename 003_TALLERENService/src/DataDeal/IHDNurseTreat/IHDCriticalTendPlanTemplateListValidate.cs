namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDCriticalTendPlanTemplateListValidate：参数校验
    /// </summary>
    public class IHDCriticalTendPlanTemplateListValidate : ValidateBase
    {
    }
}
