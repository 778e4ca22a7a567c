namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationNameValidate：参数校验
    /// </summary>
    public class OperationNameValidate : ValidateBase
    {
    }
}
