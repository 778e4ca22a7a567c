namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugDispenseRecListValidate：参数校验
    /// </summary>
    public class IHDDrugDispenseRecListValidate : ValidateBase
    {
    }
}
