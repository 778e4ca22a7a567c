namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IsolationIndicatorDictValidate：参数校验
    /// </summary>
    public partial class IsolationIndicatorDictValidate : ValidateBase
    {
    }
}
