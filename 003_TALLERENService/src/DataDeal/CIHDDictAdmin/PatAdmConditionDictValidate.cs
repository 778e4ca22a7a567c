namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatAdmConditionDictValidate：参数校验
    /// </summary>
    public class PatAdmConditionDictValidate : ValidateBase
    {
    }
}
