namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugDispenseListValidate：参数校验
    /// </summary>
    public partial class IHDDrugDispenseListValidate : ValidateBase
    {
    }
}
