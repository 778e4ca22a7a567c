namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// CriticalNurserecordSheetValidate：参数校验
    /// </summary>
    public class CriticalNurserecordSheetValidate : ValidateBase
    {
    }
}
