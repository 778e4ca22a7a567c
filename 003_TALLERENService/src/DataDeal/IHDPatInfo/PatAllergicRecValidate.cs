namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatAllergicRecValidate：参数校验
    /// </summary>
    public partial class PatAllergicRecValidate : ValidateBase
    {
    }
}
