namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperationInfoSummaryListValidate：参数校验
    /// </summary>
    public class LANNEVELPatOperationInfoSummaryListValidate : ValidateBase
    {
    }
}
