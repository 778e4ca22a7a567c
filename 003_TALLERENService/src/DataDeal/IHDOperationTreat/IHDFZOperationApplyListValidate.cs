namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// IHDFZOperationApplyListValidate：参数校验
    /// </summary>
    public class IHDFZOperationApplyListValidate : ValidateBase
    {
    }
}
