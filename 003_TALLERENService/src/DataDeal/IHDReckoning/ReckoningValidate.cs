namespace DataDeal.IHDReckoning
{
    /// <summary>
    /// ReckoningValidate：参数校验
    /// </summary>
    public partial class ReckoningValidate : ValidateBase
    {
    }
}
