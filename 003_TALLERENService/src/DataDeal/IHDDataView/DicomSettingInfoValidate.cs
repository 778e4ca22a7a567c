namespace DataDeal.IHDDataView
{
    /// <summary>
    /// DicomSettingInfoValidate：参数校验
    /// </summary>
    public partial class DicomSettingInfoValidate : ValidateBase
    {
    }
}
