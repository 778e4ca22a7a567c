namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NurserecordImagesheetValidate：参数校验
    /// </summary>
    public class NurserecordImagesheetValidate : ValidateBase
    {
    }
}
