namespace DataDeal.IHDRank
{
    /// <summary>
    /// IHDRankValidate：参数校验
    /// </summary>
    public partial class IHDRankValidate : ValidateBase
    {
    }
}
