namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamSubclassDictValidate：参数校验
    /// </summary>
    public class ExamSubclassDictValidate : ValidateBase
    {
    }
}
