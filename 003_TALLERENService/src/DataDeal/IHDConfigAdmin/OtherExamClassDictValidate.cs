namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// OtherExamClassDictValidate：参数校验
    /// </summary>
    public partial class OtherExamClassDictValidate : ValidateBase
    {
    }
}
