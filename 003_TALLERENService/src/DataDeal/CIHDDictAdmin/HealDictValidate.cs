namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// HealDictValidate：参数校验
    /// </summary>
    public class HealDictValidate : ValidateBase
    {
    }
}
