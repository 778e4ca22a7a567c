namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BillItemClassDictValidate：参数校验
    /// </summary>
    public class BillItemClassDictValidate : ValidateBase
    {
    }
}
