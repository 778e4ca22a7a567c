namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MrValueDictValidate：参数校验
    /// </summary>
    public class MrValueDictValidate : ValidateBase
    {
    }
}
