namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamRptPatternValidate：参数校验
    /// </summary>
    public partial class ExamRptPatternValidate : ValidateBase
    {
    }
}
