namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDListDrugSpecValidate：参数校验
    /// </summary>
    public class IHDListDrugSpecValidate : ValidateBase
    {
    }
}
