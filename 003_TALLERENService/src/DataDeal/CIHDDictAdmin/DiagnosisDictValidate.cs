namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisDictValidate：参数校验
    /// </summary>
    public class DiagnosisDictValidate : ValidateBase
    {
    }
}
