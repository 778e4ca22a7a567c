namespace DataDeal.IHDRank
{
    /// <summary>
    /// IHDRankValidate：参数校验
    /// </summary>
    public class IHDRankValidate : ValidateBase
    {
    }
}
