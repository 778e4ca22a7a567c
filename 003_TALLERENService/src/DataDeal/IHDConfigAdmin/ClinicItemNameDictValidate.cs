namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ClinicItemNameDictValidate：参数校验
    /// </summary>
    public class ClinicItemNameDictValidate : ValidateBase
    {
    }
}
