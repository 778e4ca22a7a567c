namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DoctDrugPrescDetailValidate：参数校验
    /// </summary>
    public class DoctDrugPrescDetailValidate : ValidateBase
    {
    }
}
