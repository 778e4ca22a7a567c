namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AnaesthesiaDictValidate：参数校验
    /// </summary>
    public class AnaesthesiaDictValidate : ValidateBase
    {
    }
}
