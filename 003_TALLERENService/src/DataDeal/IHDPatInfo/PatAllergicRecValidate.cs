namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatAllergicRecValidate：参数校验
    /// </summary>
    public class PatAllergicRecValidate : ValidateBase
    {
    }
}
