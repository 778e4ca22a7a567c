namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BillItemClassDictValidate：参数校验
    /// </summary>
    public partial class BillItemClassDictValidate : ValidateBase
    {
    }
}
