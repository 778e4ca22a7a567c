namespace DataDeal.IHDADT
{
    /// <summary>
    /// PreDischgedPatsValidate：参数校验
    /// </summary>
    public class PreDischgedPatsValidate : ValidateBase
    {
    }
}
