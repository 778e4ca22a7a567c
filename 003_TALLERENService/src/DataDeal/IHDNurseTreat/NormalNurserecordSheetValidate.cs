namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NormalNurserecordSheetValidate：参数校验
    /// </summary>
    public partial class NormalNurserecordSheetValidate : ValidateBase
    {
    }
}
