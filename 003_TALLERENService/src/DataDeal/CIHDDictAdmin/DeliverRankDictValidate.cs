namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DeliverRankDictValidate：参数校验
    /// </summary>
    public class DeliverRankDictValidate : ValidateBase
    {
    }
}
