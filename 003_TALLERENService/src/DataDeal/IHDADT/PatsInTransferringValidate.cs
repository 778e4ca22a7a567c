namespace DataDeal.IHDADT
{
    /// <summary>
    /// PatsInTransferringValidate：参数校验
    /// </summary>
    public class PatsInTransferringValidate : ValidateBase
    {
    }
}
