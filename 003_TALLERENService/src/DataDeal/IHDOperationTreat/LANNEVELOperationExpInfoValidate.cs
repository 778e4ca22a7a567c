namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationExpInfoValidate：参数校验
    /// </summary>
    public partial class LANNEVELOperationExpInfoValidate : ValidateBase
    {
    }
}
