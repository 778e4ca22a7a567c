namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientStatusDictValidate：参数校验
    /// </summary>
    public class PatientStatusDictValidate : ValidateBase
    {
    }
}
