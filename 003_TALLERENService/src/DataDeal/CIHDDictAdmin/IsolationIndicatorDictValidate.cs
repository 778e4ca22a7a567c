namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IsolationIndicatorDictValidate：参数校验
    /// </summary>
    public class IsolationIndicatorDictValidate : ValidateBase
    {
    }
}
