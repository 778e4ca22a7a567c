namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatientImageValidate：参数校验
    /// </summary>
    public class PatientImageValidate : ValidateBase
    {
    }
}
