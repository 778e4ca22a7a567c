namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatsInHospitalValidate：参数校验
    /// </summary>
    public partial class PatsInHospitalValidate : ValidateBase
    {
    }
}
