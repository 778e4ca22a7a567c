namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatsInHospitalValidate：参数校验
    /// </summary>
    public class PatsInHospitalValidate : ValidateBase
    {
    }
}
