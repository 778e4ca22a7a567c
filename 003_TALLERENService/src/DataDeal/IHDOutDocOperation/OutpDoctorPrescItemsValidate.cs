namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpDoctorPrescItemsValidate：参数校验
    /// </summary>
    public partial class OutpDoctorPrescItemsValidate : ValidateBase
    {
    }
}
