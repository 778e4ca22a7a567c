namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientStatusChgDictValidate：参数校验
    /// </summary>
    public class PatientStatusChgDictValidate : ValidateBase
    {
    }
}
