namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// WoundGradeDictValidate：参数校验
    /// </summary>
    public partial class WoundGradeDictValidate : ValidateBase
    {
    }
}
