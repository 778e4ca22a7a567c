namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// MedicalCostsValidate：参数校验
    /// </summary>
    public class MedicalCostsValidate : ValidateBase
    {
    }
}
