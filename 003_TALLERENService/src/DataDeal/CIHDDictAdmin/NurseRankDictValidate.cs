namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// NurseRankDictValidate：参数校验
    /// </summary>
    public class NurseRankDictValidate : ValidateBase
    {
    }
}
