namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDispenseRecValidate：参数校验
    /// </summary>
    public class DrugDispenseRecValidate : ValidateBase
    {
    }
}
