namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpToRegisterValidate：参数校验
    /// </summary>
    public partial class OutpToRegisterValidate : ValidateBase
    {
    }
}
