namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDDeptCostsListValidater：参数校验
    /// </summary>
    public partial class IHDDeptCostsListValidater : ValidateBase
    {
    }
}
