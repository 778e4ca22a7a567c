namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// SyncflagValidate：参数校验
    /// </summary>
    public class SyncflagValidate : ValidateBase
    {
    }
}
