namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamRptPatternValidate：参数校验
    /// </summary>
    public class ExamRptPatternValidate : ValidateBase
    {
    }
}
