namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationListValidate：参数校验
    /// </summary>
    public partial class LANNEVELOperationListValidate : ValidateBase
    {
    }
}
