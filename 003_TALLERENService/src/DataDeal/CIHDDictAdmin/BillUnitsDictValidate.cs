namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BillUnitsDictValidate：参数校验
    /// </summary>
    public partial class BillUnitsDictValidate : ValidateBase
    {
    }
}
