namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// OtherExamClassDictValidate：参数校验
    /// </summary>
    public class OtherExamClassDictValidate : ValidateBase
    {
    }
}
