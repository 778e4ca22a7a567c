namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// EcgPathDataValidate：参数校验
    /// </summary>
    public class EcgPathDataValidate : ValidateBase
    {
    }
}
