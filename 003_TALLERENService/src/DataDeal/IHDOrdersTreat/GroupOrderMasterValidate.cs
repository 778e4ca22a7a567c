namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// GroupOrderMasterValidate：参数校验
    /// </summary>
    public class GroupOrderMasterValidate : ValidateBase
    {
    }
}
