namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// InpRcptFeeDictValidate：参数校验
    /// </summary>
    public class InpRcptFeeDictValidate : ValidateBase
    {
    }
}
