namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpToRegisterValidate：参数校验
    /// </summary>
    public class OutpToRegisterValidate : ValidateBase
    {
    }
}
