namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PerformFreqDictValidate：参数校验
    /// </summary>
    public partial class PerformFreqDictValidate : ValidateBase
    {
    }
}
