namespace DataDeal.IHDMedicalWordTreat
{
    /// <summary>
    /// MedicalWordRecValidate：参数校验
    /// </summary>
    public partial class MedicalWordRecValidate : ValidateBase
    {
    }
}
