namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNormalNurseRecordValidate：参数校验
    /// </summary>
    public partial class IHDNormalNurseRecordValidate : ValidateBase
    {
    }
}
