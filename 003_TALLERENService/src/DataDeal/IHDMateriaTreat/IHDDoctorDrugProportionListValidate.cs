namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDoctorDrugProportionListValidate：参数校验
    /// </summary>
    public partial class IHDDoctorDrugProportionListValidate : ValidateBase
    {
    }
}
