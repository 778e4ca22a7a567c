namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpPrescValidate：参数校验
    /// </summary>
    public partial class OutpPrescValidate : ValidateBase
    {
    }
}
