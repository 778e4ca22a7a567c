namespace DataDeal.IHDIntegView
{
    /// <summary>
    /// IntegViewValidate：参数校验
    /// </summary>
    public class IntegViewValidate : ValidateBase
    {
    }
}
