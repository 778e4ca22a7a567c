namespace DataDeal.IHDADT
{
    /// <summary>
    /// AdtLogValidate：参数校验
    /// </summary>
    public class AdtLogValidate : ValidateBase
    {
    }
}
