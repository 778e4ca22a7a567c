namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IllpatientNurserecordPlanValidate：参数校验
    /// </summary>
    public class IllpatientNurserecordPlanValidate : ValidateBase
    {
    }
}
