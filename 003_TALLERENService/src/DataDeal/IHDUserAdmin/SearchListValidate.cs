namespace DataDeal.IHDUserAdmin
{
    /// <summary>
    /// SearchListValidate：参数校验
    /// </summary>
    public class SearchListValidate : ValidateBase
    {
    }
}
