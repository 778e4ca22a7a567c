namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationExpInfoValidate：参数校验
    /// </summary>
    public class LANNEVELOperationExpInfoValidate : ValidateBase
    {
    }
}
