namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationApplyValidate：参数校验
    /// </summary>
    public class OperationApplyValidate : ValidateBase
    {
    }
}
