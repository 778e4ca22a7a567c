namespace DataDeal.IHDRank
{
    /// <summary>
    /// DeliverRankMasterValidate：参数校验
    /// </summary>
    public class DeliverRankMasterValidate : ValidateBase
    {
    }
}
