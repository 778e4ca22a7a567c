namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DoctDrugPrescMasterValidate：参数校验
    /// </summary>
    public partial class DoctDrugPrescMasterValidate : ValidateBase
    {
    }
}
