namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpMrValidate：参数校验
    /// </summary>
    public class OutpMrValidate : ValidateBase
    {
    }
}
