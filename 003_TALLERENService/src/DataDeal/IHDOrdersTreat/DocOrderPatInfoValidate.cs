namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// DocOrderPatInfoValidate：参数校验
    /// </summary>
    public class DocOrderPatInfoValidate : ValidateBase
    {
    }
}
