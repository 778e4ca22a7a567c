namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagCorrDictValidate：参数校验
    /// </summary>
    public class DiagCorrDictValidate : ValidateBase
    {
    }
}
