namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDDictAndLengthValidate：参数校验
    /// </summary>
    public partial class IHDDictAndLengthValidate : ValidateBase
    {
    }
}
