namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabReportItemDictValidate：参数校验
    /// </summary>
    public class LabReportItemDictValidate : ValidateBase
    {
    }
}
