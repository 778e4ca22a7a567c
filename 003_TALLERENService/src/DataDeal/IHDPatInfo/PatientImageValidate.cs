namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatientImageValidate：参数校验
    /// </summary>
    public partial class PatientImageValidate : ValidateBase
    {
    }
}
