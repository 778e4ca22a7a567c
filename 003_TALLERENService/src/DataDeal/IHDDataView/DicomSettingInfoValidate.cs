namespace DataDeal.IHDDataView
{
    /// <summary>
    /// DicomSettingInfoValidate：参数校验
    /// </summary>
    public class DicomSettingInfoValidate : ValidateBase
    {
    }
}
