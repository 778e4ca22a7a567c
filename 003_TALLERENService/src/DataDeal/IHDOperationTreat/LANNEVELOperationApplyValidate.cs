namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationApplyValidate：参数校验
    /// </summary>
    public partial class LANNEVELOperationApplyValidate : ValidateBase
    {
    }
}
