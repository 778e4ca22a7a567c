namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// StaffGroupClassDictValidate：参数校验
    /// </summary>
    public class StaffGroupClassDictValidate : ValidateBase
    {
    }
}
