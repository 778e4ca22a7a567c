namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDPatAdtLogDiagListValidate：参数校验
    /// </summary>
    public class IHDPatAdtLogDiagListValidate : ValidateBase
    {
    }
}
