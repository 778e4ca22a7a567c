namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDSubmitRecordListValidater：参数校验
    /// </summary>
    public class IHDSubmitRecordListValidater : ValidateBase
    {
    }
}
