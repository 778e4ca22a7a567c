namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DrugPrescMasterTempValidate：参数校验
    /// </summary>
    public class DrugPrescMasterTempValidate : ValidateBase
    {
    }
}
