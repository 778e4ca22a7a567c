namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ClinicItemNameDictValidate：参数校验
    /// </summary>
    public partial class ClinicItemNameDictValidate : ValidateBase
    {
    }
}
