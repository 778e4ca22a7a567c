namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// ApplyCheckItemValidate：参数校验
    /// </summary>
    public class ApplyCheckItemValidate : ValidateBase
    {
    }
}
