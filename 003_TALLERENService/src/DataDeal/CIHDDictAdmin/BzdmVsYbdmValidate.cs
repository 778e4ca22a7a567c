namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BzdmVsYbdmValidate：参数校验
    /// </summary>
    public class BzdmVsYbdmValidate : ValidateBase
    {
    }
}
