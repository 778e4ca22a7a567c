namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// StaffGroupClassDictValidate：参数校验
    /// </summary>
    public partial class StaffGroupClassDictValidate : ValidateBase
    {
    }
}
