namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// SyncflagValidate：参数校验
    /// </summary>
    public partial class SyncflagValidate : ValidateBase
    {
    }
}
