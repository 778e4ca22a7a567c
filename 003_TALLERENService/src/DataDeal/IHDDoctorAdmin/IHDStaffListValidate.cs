namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// IHDStaffListValidate：参数校验
    /// </summary>
    public partial class IHDStaffListValidate : ValidateBase
    {
    }
}
