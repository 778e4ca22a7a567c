namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// HuanyaoRecValidate：参数校验
    /// </summary>
    public partial class HuanyaoRecValidate : ValidateBase
    {
    }
}
