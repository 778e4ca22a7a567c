namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// InHospitalPatMRListValidate：参数校验
    /// </summary>
    public class InHospitalPatMRListValidate : ValidateBase
    {
    }
}
