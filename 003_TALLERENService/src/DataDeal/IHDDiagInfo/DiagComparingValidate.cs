namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagComparingValidate：参数校验
    /// </summary>
    public class DiagComparingValidate : ValidateBase
    {
    }
}
