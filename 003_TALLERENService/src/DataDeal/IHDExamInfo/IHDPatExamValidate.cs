namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDPatExamValidate：参数校验
    /// </summary>
    public class IHDPatExamValidate : ValidateBase
    {
    }
}
