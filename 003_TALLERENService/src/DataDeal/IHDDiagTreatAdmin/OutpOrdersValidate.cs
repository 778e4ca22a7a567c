namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpOrdersValidate：参数校验
    /// </summary>
    public class OutpOrdersValidate : ValidateBase
    {
    }
}
