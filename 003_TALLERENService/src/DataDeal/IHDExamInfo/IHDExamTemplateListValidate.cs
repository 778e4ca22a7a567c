namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDExamTemplateListValidate：参数校验
    /// </summary>
    public class IHDExamTemplateListValidate : ValidateBase
    {
    }
}
