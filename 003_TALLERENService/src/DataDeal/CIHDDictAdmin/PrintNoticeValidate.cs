namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PrintNoticeValidate：参数校验
    /// </summary>
    public class PrintNoticeValidate : ValidateBase
    {
    }
}
