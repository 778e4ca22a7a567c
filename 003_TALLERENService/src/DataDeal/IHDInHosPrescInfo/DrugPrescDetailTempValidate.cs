namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DrugPrescDetailTempValidate：参数校验
    /// </summary>
    public class DrugPrescDetailTempValidate : ValidateBase
    {
    }
}
