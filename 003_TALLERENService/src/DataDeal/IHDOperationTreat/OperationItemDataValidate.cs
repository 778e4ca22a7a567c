namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationItemDataValidate：参数校验
    /// </summary>
    public class OperationItemDataValidate : ValidateBase
    {
    }
}
