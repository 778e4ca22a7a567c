namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// OrderSheetImageValidate：参数校验
    /// </summary>
    public class OrderSheetImageValidate : ValidateBase
    {
    }
}
