namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugStockValidate：参数校验
    /// </summary>
    public class DrugStockValidate : ValidateBase
    {
    }
}
