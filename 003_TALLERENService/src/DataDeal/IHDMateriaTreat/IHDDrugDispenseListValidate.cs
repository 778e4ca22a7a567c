namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugDispenseListValidate：参数校验
    /// </summary>
    public class IHDDrugDispenseListValidate : ValidateBase
    {
    }
}
