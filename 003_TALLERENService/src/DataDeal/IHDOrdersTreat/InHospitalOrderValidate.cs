namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// InHospitalOrderValidate：参数校验
    /// </summary>
    public class InHospitalOrderValidate : ValidateBase
    {
    }
}
