namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// SexDictValidate：参数校验
    /// </summary>
    public class SexDictValidate : ValidateBase
    {
    }
}
