namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabReportItemDictValidate：参数校验
    /// </summary>
    public partial class LabReportItemDictValidate : ValidateBase
    {
    }
}
