namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// PatRecordListValidate：参数校验
    /// </summary>
    public partial class PatRecordListValidate : ValidateBase
    {
    }
}
