namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// InpRcptFeeDictValidate：参数校验
    /// </summary>
    public partial class InpRcptFeeDictValidate : ValidateBase
    {
    }
}
