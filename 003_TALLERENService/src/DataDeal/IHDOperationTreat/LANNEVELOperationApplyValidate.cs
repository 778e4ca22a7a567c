namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationApplyValidate：参数校验
    /// </summary>
    public class LANNEVELOperationApplyValidate : ValidateBase
    {
    }
}
