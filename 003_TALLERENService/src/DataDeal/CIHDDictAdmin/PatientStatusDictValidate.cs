namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientStatusDictValidate：参数校验
    /// </summary>
    public partial class PatientStatusDictValidate : ValidateBase
    {
    }
}
