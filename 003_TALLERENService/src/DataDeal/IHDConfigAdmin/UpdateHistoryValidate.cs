namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// UpdateHistoryValidate：参数校验
    /// </summary>
    public class UpdateHistoryValidate : ValidateBase
    {
    }
}
