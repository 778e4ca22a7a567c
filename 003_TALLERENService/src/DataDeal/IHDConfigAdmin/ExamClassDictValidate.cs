namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamClassDictValidate：参数校验
    /// </summary>
    public class ExamClassDictValidate : ValidateBase
    {
    }
}
