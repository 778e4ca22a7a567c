namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// PatReminderRecValidate：参数校验
    /// </summary>
    public class PatReminderRecValidate : ValidateBase
    {
    }
}
