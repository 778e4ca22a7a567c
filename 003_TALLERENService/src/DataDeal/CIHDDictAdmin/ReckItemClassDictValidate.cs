namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ReckItemClassDictValidate：参数校验
    /// </summary>
    public class ReckItemClassDictValidate : ValidateBase
    {
    }
}
