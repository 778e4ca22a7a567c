namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationNameValidate：参数校验
    /// </summary>
    public partial class OperationNameValidate : ValidateBase
    {
    }
}
