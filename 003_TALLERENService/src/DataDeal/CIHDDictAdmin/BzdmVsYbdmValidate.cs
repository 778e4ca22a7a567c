namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BzdmVsYbdmValidate：参数校验
    /// </summary>
    public partial class BzdmVsYbdmValidate : ValidateBase
    {
    }
}
