namespace DataDeal.IHDADT
{
    /// <summary>
    /// AdtLogValidate：参数校验
    /// </summary>
    public partial class AdtLogValidate : ValidateBase
    {
    }
}
