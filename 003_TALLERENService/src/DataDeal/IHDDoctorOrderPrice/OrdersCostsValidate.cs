namespace DataDeal.IHDDoctorOrderPrice
{
    /// <summary>
    /// OrdersCostsValidate：参数校验
    /// </summary>
    public class OrdersCostsValidate : ValidateBase
    {
    }
}
