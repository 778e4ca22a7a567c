namespace DataDeal.IHDADT
{
    /// <summary>
    /// PatsInTransferringValidate：参数校验
    /// </summary>
    public partial class PatsInTransferringValidate : ValidateBase
    {
    }
}
