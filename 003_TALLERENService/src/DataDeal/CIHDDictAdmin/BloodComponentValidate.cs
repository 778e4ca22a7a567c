namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BloodComponentValidate：参数校验
    /// </summary>
    public class BloodComponentValidate : ValidateBase
    {
    }
}
