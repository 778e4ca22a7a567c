namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NormalNurserecordSheetValidate：参数校验
    /// </summary>
    public class NormalNurserecordSheetValidate : ValidateBase
    {
    }
}
