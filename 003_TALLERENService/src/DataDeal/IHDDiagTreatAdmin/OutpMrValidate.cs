namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpMrValidate：参数校验
    /// </summary>
    public partial class OutpMrValidate : ValidateBase
    {
    }
}
