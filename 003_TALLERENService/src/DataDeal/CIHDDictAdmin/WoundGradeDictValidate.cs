namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// WoundGradeDictValidate：参数校验
    /// </summary>
    public class WoundGradeDictValidate : ValidateBase
    {
    }
}
