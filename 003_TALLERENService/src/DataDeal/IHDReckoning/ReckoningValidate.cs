namespace DataDeal.IHDReckoning
{
    /// <summary>
    /// ReckoningValidate：参数校验
    /// </summary>
    public class ReckoningValidate : ValidateBase
    {
    }
}
