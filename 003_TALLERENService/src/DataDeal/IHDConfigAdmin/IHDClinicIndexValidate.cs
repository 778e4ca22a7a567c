namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicIndexValidate：参数校验
    /// </summary>
    public class IHDClinicIndexValidate : ValidateBase
    {
    }
}
