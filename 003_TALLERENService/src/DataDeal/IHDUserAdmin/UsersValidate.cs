namespace DataDeal.IHDUserAdmin
{
    /// <summary>
    /// UsersValidate：参数校验
    /// </summary>
    public class UsersValidate : ValidateBase
    {
    }
}
