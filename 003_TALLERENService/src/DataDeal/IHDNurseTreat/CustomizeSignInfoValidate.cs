namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// CustomizeSignInfoValidate：参数校验
    /// </summary>
    public class CustomizeSignInfoValidate : ValidateBase
    {
    }
}
