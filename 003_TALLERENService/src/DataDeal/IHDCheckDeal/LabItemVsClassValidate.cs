namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabItemVsClassValidate：参数校验
    /// </summary>
    public partial class LabItemVsClassValidate : ValidateBase
    {
    }
}
