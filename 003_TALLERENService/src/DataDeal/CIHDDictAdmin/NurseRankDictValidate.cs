namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// NurseRankDictValidate：参数校验
    /// </summary>
    public partial class NurseRankDictValidate : ValidateBase
    {
    }
}
