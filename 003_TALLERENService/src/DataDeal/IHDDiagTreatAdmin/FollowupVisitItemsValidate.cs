namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// FollowupVisitItemsValidate：参数校验
    /// </summary>
    public partial class FollowupVisitItemsValidate : ValidateBase
    {
    }
}
