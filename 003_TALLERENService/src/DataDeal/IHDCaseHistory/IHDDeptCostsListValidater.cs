namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDDeptCostsListValidater：参数校验
    /// </summary>
    public class IHDDeptCostsListValidater : ValidateBase
    {
    }
}
