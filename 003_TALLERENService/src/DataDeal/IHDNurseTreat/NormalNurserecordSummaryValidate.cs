namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NormalNurserecordSummaryValidate：参数校验
    /// </summary>
    public class NormalNurserecordSummaryValidate : ValidateBase
    {
    }
}
