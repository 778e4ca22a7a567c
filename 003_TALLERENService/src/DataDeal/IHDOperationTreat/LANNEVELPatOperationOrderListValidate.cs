namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperationOrderListValidate：参数校验
    /// </summary>
    public class LANNEVELPatOperationOrderListValidate : ValidateBase
    {
    }
}
