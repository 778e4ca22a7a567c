namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugMixedInfoListValidate：参数校验
    /// </summary>
    public class IHDDrugMixedInfoListValidate : ValidateBase
    {
    }
}
