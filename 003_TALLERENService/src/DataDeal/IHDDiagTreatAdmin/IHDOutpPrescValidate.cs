namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDOutpPrescValidate：参数校验
    /// </summary>
    public class IHDOutpPrescValidate : ValidateBase
    {
    }
}
