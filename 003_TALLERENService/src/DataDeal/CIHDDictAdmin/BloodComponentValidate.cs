namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BloodComponentValidate：参数校验
    /// </summary>
    public partial class BloodComponentValidate : ValidateBase
    {
    }
}
