namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// StaffDictValidate：参数校验
    /// </summary>
    public partial class StaffDictValidate : ValidateBase
    {
    }
}
