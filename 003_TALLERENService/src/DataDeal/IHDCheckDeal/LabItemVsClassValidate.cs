namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabItemVsClassValidate：参数校验
    /// </summary>
    public class LabItemVsClassValidate : ValidateBase
    {
    }
}
