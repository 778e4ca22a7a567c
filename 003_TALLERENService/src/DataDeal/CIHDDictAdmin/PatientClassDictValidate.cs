namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientClassDictValidate：参数校验
    /// </summary>
    public class PatientClassDictValidate : ValidateBase
    {
    }
}
