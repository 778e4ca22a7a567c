namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DrugNameDictValidate：参数校验
    /// </summary>
    public partial class DrugNameDictValidate : ValidateBase
    {
    }
}
