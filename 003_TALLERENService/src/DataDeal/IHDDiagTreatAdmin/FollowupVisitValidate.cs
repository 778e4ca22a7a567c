namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// FollowupVisitValidate：参数校验
    /// </summary>
    public class FollowupVisitValidate : ValidateBase
    {
    }
}
