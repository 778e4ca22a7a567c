namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperApplyListValidate：参数校验
    /// </summary>
    public class LANNEVELPatOperApplyListValidate : ValidateBase
    {
    }
}
