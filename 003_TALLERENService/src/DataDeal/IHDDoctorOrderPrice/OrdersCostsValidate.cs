namespace DataDeal.IHDDoctorOrderPrice
{
    /// <summary>
    /// OrdersCostsValidate：参数校验
    /// </summary>
    public partial class OrdersCostsValidate : ValidateBase
    {
    }
}
