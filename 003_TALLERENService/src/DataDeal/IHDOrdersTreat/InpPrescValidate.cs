namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// InpPrescValidate：参数校验
    /// </summary>
    public class InpPrescValidate : ValidateBase
    {
    }
}
