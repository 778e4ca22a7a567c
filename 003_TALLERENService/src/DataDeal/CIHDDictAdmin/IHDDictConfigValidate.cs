namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDDictConfigValidate：参数校验
    /// </summary>
    public class IHDDictConfigValidate : ValidateBase
    {
    }
}
