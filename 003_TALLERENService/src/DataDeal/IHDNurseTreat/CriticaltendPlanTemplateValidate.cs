namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// CriticaltendPlanTemplateValidate：参数校验
    /// </summary>
    public class CriticaltendPlanTemplateValidate : ValidateBase
    {
    }
}
