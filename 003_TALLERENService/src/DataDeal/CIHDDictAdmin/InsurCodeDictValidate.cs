namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// InsurCodeDictValidate：参数校验
    /// </summary>
    public partial class InsurCodeDictValidate : ValidateBase
    {
    }
}
