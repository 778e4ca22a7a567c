namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpPrescValidate：参数校验
    /// </summary>
    public class OutpPrescValidate : ValidateBase
    {
    }
}
