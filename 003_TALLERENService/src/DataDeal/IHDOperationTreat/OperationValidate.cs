namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationValidate：参数校验
    /// </summary>
    public partial class OperationValidate : ValidateBase
    {
    }
}
