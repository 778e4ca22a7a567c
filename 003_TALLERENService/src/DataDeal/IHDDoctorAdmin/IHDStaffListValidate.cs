namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// IHDStaffListValidate：参数校验
    /// </summary>
    public class IHDStaffListValidate : ValidateBase
    {
    }
}
