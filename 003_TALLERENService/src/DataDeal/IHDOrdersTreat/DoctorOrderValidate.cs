namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// DoctorOrderValidate：参数校验
    /// </summary>
    public class DoctorOrderValidate : ValidateBase
    {
    }
}
