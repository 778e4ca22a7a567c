namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DischargeDispositionDictValidate：参数校验
    /// </summary>
    public partial class DischargeDispositionDictValidate : ValidateBase
    {
    }
}
