namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicIndexValidate：参数校验
    /// </summary>
    public partial class IHDClinicIndexValidate : ValidateBase
    {
    }
}
