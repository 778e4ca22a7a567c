namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrFileIndexInfoListValidate：参数校验
    /// </summary>
    public class MrFileIndexInfoListValidate : ValidateBase
    {
    }
}
