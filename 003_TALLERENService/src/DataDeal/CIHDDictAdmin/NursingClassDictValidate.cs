namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// NursingClassDictValidate：参数校验
    /// </summary>
    public partial class NursingClassDictValidate : ValidateBase
    {
    }
}
