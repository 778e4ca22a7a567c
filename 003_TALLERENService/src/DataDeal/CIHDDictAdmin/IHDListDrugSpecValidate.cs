namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDListDrugSpecValidate：参数校验
    /// </summary>
    public partial class IHDListDrugSpecValidate : ValidateBase
    {
    }
}
