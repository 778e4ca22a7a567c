namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// TreatingResultDictValidate：参数校验
    /// </summary>
    public class TreatingResultDictValidate : ValidateBase
    {
    }
}
