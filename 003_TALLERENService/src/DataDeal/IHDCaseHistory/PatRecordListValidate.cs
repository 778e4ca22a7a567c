namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// PatRecordListValidate：参数校验
    /// </summary>
    public class PatRecordListValidate : ValidateBase
    {
    }
}
