namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PrintNoticeValidate：参数校验
    /// </summary>
    public partial class PrintNoticeValidate : ValidateBase
    {
    }
}
