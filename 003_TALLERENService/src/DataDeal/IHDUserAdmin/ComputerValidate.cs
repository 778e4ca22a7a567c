namespace DataDeal.IHDUserAdmin
{
    /// <summary>
    /// ComputerValidate：参数校验
    /// </summary>
    public class ComputerValidate : ValidateBase
    {
    }
}
