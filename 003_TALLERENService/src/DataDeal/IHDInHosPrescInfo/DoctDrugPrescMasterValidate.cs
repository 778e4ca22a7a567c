namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DoctDrugPrescMasterValidate：参数校验
    /// </summary>
    public class DoctDrugPrescMasterValidate : ValidateBase
    {
    }
}
