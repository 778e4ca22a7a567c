namespace DataDeal.IHDADT
{
    /// <summary>
    /// TransferValidate：参数校验
    /// </summary>
    public class TransferValidate : ValidateBase
    {
    }
}
