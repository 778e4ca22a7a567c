namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// IHDOutpPrescStorageValidate：参数校验
    /// </summary>
    public partial class IHDOutpPrescStorageValidate : ValidateBase
    {
    }
}
