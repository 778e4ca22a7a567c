namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationMasterValidate：参数校验
    /// </summary>
    public class OperationMasterValidate : ValidateBase
    {
    }
}
