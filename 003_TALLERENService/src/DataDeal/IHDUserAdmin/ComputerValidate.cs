namespace DataDeal.IHDUserAdmin
{
    /// <summary>
    /// ComputerValidate：参数校验
    /// </summary>
    public partial class ComputerValidate : ValidateBase
    {
    }
}
