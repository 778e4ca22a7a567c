namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationListValidate：参数校验
    /// </summary>
    public class LANNEVELOperationListValidate : ValidateBase
    {
    }
}
