namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicItemValidate：参数校验
    /// </summary>
    public class IHDClinicItemValidate : ValidateBase
    {
    }
}
