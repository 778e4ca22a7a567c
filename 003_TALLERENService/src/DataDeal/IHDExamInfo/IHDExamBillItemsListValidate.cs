namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDExamBillItemsListValidate：参数校验
    /// </summary>
    public partial class IHDExamBillItemsListValidate : ValidateBase
    {
    }
}
