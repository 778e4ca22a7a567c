namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// NursingClassDictValidate：参数校验
    /// </summary>
    public class NursingClassDictValidate : ValidateBase
    {
    }
}
