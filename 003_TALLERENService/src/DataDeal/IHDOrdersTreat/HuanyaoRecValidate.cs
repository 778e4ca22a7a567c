namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// HuanyaoRecValidate：参数校验
    /// </summary>
    public class HuanyaoRecValidate : ValidateBase
    {
    }
}
