namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DischargeDispositionDictValidate：参数校验
    /// </summary>
    public class DischargeDispositionDictValidate : ValidateBase
    {
    }
}
