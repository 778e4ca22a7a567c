namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientStatusChgDictValidate：参数校验
    /// </summary>
    public partial class PatientStatusChgDictValidate : ValidateBase
    {
    }
}
