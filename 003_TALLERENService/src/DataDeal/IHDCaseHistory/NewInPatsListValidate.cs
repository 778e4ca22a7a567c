namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// NewInPatsListValidate：参数校验
    /// </summary>
    public class NewInPatsListValidate : ValidateBase
    {
    }
}
