namespace DataDeal.IHDEventIndex
{
    /// <summary>
    /// ActIndexValidate：参数校验
    /// </summary>
    public class ActIndexValidate : ValidateBase
    {
    }
}
