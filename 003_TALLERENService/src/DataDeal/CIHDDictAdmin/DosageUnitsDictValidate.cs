namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DosageUnitsDictValidate：参数校验
    /// </summary>
    public class DosageUnitsDictValidate : ValidateBase
    {
    }
}
