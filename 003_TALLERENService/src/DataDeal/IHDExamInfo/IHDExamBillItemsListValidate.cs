namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDExamBillItemsListValidate：参数校验
    /// </summary>
    public class IHDExamBillItemsListValidate : ValidateBase
    {
    }
}
