namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AdministrationDictValidate：参数校验
    /// </summary>
    public class AdministrationDictValidate : ValidateBase
    {
    }
}
