namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedClassDictValidate：参数校验
    /// </summary>
    public class BedClassDictValidate : ValidateBase
    {
    }
}
