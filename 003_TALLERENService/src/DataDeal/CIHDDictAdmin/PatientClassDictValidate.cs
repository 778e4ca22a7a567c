namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientClassDictValidate：参数校验
    /// </summary>
    public partial class PatientClassDictValidate : ValidateBase
    {
    }
}
