namespace DataDeal.IHDBedManager
{
    /// <summary>
    /// BedRecValidate：参数校验
    /// </summary>
    public class BedRecValidate : ValidateBase
    {
    }
}
