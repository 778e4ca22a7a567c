namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// StaffDictValidate：参数校验
    /// </summary>
    public class StaffDictValidate : ValidateBase
    {
    }
}
