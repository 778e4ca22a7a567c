namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// PatInterestLabItemValidate：参数校验
    /// </summary>
    public class PatInterestLabItemValidate : ValidateBase
    {
    }
}
