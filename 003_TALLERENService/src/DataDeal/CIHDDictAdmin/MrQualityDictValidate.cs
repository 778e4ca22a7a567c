namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MrQualityDictValidate：参数校验
    /// </summary>
    public class MrQualityDictValidate : ValidateBase
    {
    }
}
