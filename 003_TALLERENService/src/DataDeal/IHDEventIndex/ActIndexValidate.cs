namespace DataDeal.IHDEventIndex
{
    /// <summary>
    /// ActIndexValidate：参数校验
    /// </summary>
    public partial class ActIndexValidate : ValidateBase
    {
    }
}
