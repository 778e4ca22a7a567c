namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// InsurCodeDictValidate：参数校验
    /// </summary>
    public class InsurCodeDictValidate : ValidateBase
    {
    }
}
