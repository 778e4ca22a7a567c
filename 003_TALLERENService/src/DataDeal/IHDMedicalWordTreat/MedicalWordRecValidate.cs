namespace DataDeal.IHDMedicalWordTreat
{
    /// <summary>
    /// MedicalWordRecValidate：参数校验
    /// </summary>
    public class MedicalWordRecValidate : ValidateBase
    {
    }
}
