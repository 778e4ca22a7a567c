namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// InsuranceAccountsValidate：参数校验
    /// </summary>
    public class InsuranceAccountsValidate : ValidateBase
    {
    }
}
