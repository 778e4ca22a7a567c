namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NurseRecordTemplateValidate：参数校验
    /// </summary>
    public class NurseRecordTemplateValidate : ValidateBase
    {
    }
}
