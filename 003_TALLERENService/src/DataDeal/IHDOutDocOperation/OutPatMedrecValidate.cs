namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutPatMedrecValidate：参数校验
    /// </summary>
    public class OutPatMedrecValidate : ValidateBase
    {
    }
}
