namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// DoctorOrderValidate：参数校验
    /// </summary>
    public partial class DoctorOrderValidate : ValidateBase
    {
    }
}
