namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationValidate：参数校验
    /// </summary>
    public class OperationValidate : ValidateBase
    {
    }
}
