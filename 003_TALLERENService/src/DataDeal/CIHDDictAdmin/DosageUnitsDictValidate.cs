namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DosageUnitsDictValidate：参数校验
    /// </summary>
    public partial class DosageUnitsDictValidate : ValidateBase
    {
    }
}
