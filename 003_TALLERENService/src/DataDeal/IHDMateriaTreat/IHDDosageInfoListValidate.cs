namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDosageInfoListValidate：参数校验
    /// </summary>
    public partial class IHDDosageInfoListValidate : ValidateBase
    {
    }
}
