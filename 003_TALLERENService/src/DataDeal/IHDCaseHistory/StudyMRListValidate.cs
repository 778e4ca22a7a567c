namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// StudyMRListValidate：参数校验
    /// </summary>
    public class StudyMRListValidate : ValidateBase
    {
    }
}
