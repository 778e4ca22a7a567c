namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MedicalPayWayDictValidate：参数校验
    /// </summary>
    public class MedicalPayWayDictValidate : ValidateBase
    {
    }
}
