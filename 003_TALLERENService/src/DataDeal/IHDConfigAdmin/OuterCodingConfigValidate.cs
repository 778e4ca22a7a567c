namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// OuterCodingConfigValidate：参数校验
    /// </summary>
    public class OuterCodingConfigValidate : ValidateBase
    {
    }
}
