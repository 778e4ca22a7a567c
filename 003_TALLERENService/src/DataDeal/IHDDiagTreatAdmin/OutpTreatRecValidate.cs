namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpTreatRecValidate：参数校验
    /// </summary>
    public class OutpTreatRecValidate : ValidateBase
    {
    }
}
