namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// CancelSubmitMrRecValidate：参数校验
    /// </summary>
    public class CancelSubmitMrRecValidate : ValidateBase
    {
    }
}
