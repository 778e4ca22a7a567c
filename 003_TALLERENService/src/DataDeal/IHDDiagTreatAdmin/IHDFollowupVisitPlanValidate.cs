namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDFollowupVisitPlanValidate：参数校验
    /// </summary>
    public class IHDFollowupVisitPlanValidate : ValidateBase
    {
    }
}
