namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DrugPrescMasterTempValidate：参数校验
    /// </summary>
    public partial class DrugPrescMasterTempValidate : ValidateBase
    {
    }
}
