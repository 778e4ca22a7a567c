namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// InformationValidate：参数校验
    /// </summary>
    public class InformationValidate : ValidateBase
    {
    }
}
