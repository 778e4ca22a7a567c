namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AreaDictValidate：参数校验
    /// </summary>
    public class AreaDictValidate : ValidateBase
    {
    }
}
