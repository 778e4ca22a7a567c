namespace DataDeal.IHDTemplet
{
    /// <summary>
    /// OutpPrescClassValidate：参数校验
    /// </summary>
    public class OutpPrescClassValidate : ValidateBase
    {
    }
}
