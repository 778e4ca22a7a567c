namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// InsuranceAccountsValidate：参数校验
    /// </summary>
    public partial class InsuranceAccountsValidate : ValidateBase
    {
    }
}
