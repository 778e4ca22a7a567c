namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BillUnitsDictValidate：参数校验
    /// </summary>
    public class BillUnitsDictValidate : ValidateBase
    {
    }
}
