namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDoctorDrugProportionListValidate：参数校验
    /// </summary>
    public class IHDDoctorDrugProportionListValidate : ValidateBase
    {
    }
}
