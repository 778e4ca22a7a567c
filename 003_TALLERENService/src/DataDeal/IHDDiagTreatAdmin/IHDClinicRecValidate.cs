namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDClinicRecValidate：参数校验
    /// </summary>
    public class IHDClinicRecValidate : ValidateBase
    {
    }
}
