namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// SpecimanDictValidate：参数校验
    /// </summary>
    public class SpecimanDictValidate : ValidateBase
    {
    }
}
