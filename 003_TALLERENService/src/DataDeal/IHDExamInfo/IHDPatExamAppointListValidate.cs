namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDPatExamAppointListValidate：参数校验
    /// </summary>
    public class IHDPatExamAppointListValidate : ValidateBase
    {
    }
}
