namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// CriticaltendPlanTemplateValidate：参数校验
    /// </summary>
    public partial class CriticaltendPlanTemplateValidate : ValidateBase
    {
    }
}
