namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// EcgExamDataValidate：参数校验
    /// </summary>
    public class EcgExamDataValidate : ValidateBase
    {
    }
}
