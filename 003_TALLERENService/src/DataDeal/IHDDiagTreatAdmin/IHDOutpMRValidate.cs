namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDOutpMRValidate：参数校验
    /// </summary>
    public class IHDOutpMRValidate : ValidateBase
    {
    }
}
