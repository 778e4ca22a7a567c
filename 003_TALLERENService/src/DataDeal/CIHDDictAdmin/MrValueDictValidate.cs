namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MrValueDictValidate：参数校验
    /// </summary>
    public partial class MrValueDictValidate : ValidateBase
    {
    }
}
