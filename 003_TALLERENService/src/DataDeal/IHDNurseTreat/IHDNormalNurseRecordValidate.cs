namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNormalNurseRecordValidate：参数校验
    /// </summary>
    public class IHDNormalNurseRecordValidate : ValidateBase
    {
    }
}
