namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// IHDFZOperationApplyListValidate：参数校验
    /// </summary>
    public partial class IHDFZOperationApplyListValidate : ValidateBase
    {
    }
}
