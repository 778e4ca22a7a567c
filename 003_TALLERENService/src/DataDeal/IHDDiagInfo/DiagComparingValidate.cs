namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagComparingValidate：参数校验
    /// </summary>
    public partial class DiagComparingValidate : ValidateBase
    {
    }
}
