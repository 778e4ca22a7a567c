namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpOrdersValidate：参数校验
    /// </summary>
    public partial class OutpOrdersValidate : ValidateBase
    {
    }
}
