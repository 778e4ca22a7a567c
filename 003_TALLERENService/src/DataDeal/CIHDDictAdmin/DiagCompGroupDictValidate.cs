namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagCompGroupDictValidate：参数校验
    /// </summary>
    public partial class DiagCompGroupDictValidate : ValidateBase
    {
    }
}
