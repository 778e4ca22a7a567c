namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PerformFreqDictValidate：参数校验
    /// </summary>
    public class PerformFreqDictValidate : ValidateBase
    {
    }
}
