namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugStockExpInfoListValidate：参数校验
    /// </summary>
    public class IHDDrugStockExpInfoListValidate : ValidateBase
    {
    }
}
