namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// InpPrescValidate：参数校验
    /// </summary>
    public partial class InpPrescValidate : ValidateBase
    {
    }
}
