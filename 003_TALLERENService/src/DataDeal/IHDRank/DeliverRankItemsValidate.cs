namespace DataDeal.IHDRank
{
    /// <summary>
    /// DeliverRankItemsValidate：参数校验
    /// </summary>
    public class DeliverRankItemsValidate : ValidateBase
    {
    }
}
