namespace DataDeal.IHDRank
{
    /// <summary>
    /// DeliverRankMasterValidate：参数校验
    /// </summary>
    public partial class DeliverRankMasterValidate : ValidateBase
    {
    }
}
