namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// FollowupVisitItemsValidate：参数校验
    /// </summary>
    public class FollowupVisitItemsValidate : ValidateBase
    {
    }
}
