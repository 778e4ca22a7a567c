namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DeliverRankDictValidate：参数校验
    /// </summary>
    public partial class DeliverRankDictValidate : ValidateBase
    {
    }
}
