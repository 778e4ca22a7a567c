namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DrugStorageDeptValidate：参数校验
    /// </summary>
    public class DrugStorageDeptValidate : ValidateBase
    {
    }
}
