namespace DataDeal.IHDIntegView
{
    /// <summary>
    /// IntegViewValidate：参数校验
    /// </summary>
    public partial class IntegViewValidate : ValidateBase
    {
    }
}
