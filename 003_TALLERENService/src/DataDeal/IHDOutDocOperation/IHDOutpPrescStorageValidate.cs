namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// IHDOutpPrescStorageValidate：参数校验
    /// </summary>
    public class IHDOutpPrescStorageValidate : ValidateBase
    {
    }
}
