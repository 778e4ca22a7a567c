namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpDoctorPrescItemsValidate：参数校验
    /// </summary>
    public class OutpDoctorPrescItemsValidate : ValidateBase
    {
    }
}
