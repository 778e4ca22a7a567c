namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagCompGroupDictValidate：参数校验
    /// </summary>
    public class DiagCompGroupDictValidate : ValidateBase
    {
    }
}
