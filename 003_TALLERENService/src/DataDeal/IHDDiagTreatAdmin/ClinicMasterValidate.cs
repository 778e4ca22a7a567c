namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// ClinicMasterValidate：参数校验
    /// </summary>
    public class ClinicMasterValidate : ValidateBase
    {
    }
}
