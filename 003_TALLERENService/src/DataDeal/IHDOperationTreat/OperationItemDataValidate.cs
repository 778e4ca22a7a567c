namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationItemDataValidate：参数校验
    /// </summary>
    public partial class OperationItemDataValidate : ValidateBase
    {
    }
}
