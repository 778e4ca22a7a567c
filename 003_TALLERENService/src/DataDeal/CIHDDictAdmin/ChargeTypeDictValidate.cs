namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ChargeTypeDictValidate：参数校验
    /// </summary>
    public class ChargeTypeDictValidate : ValidateBase
    {
    }
}
