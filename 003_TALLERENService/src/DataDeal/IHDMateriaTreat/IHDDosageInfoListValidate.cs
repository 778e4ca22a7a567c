namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDosageInfoListValidate：参数校验
    /// </summary>
    public class IHDDosageInfoListValidate : ValidateBase
    {
    }
}
