namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DrugNameDictValidate：参数校验
    /// </summary>
    public class DrugNameDictValidate : ValidateBase
    {
    }
}
