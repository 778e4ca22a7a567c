namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// InHospitalOrderValidate：参数校验
    /// </summary>
    public partial class InHospitalOrderValidate : ValidateBase
    {
    }
}
