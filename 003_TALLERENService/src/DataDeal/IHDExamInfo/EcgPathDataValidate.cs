namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// EcgPathDataValidate：参数校验
    /// </summary>
    public partial class EcgPathDataValidate : ValidateBase
    {
    }
}
