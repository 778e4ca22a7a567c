namespace DataDeal.IHDADT
{
    /// <summary>
    /// ReferalValidate：参数校验
    /// </summary>
    public class ReferalValidate : ValidateBase
    {
    }
}
