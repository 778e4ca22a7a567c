namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NormalNurserecordSummaryValidate：参数校验
    /// </summary>
    public partial class NormalNurserecordSummaryValidate : ValidateBase
    {
    }
}
