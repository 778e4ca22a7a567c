namespace DataDeal.IHDUserAdmin
{
    /// <summary>
    /// UsersValidate：参数校验
    /// </summary>
    public partial class UsersValidate : ValidateBase
    {
    }
}
