namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// TransferringMRListValidate：参数校验
    /// </summary>
    public class TransferringMRListValidate : ValidateBase
    {
    }
}
