namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestMasterValidate：参数校验
    /// </summary>
    public partial class LabTestMasterValidate : ValidateBase
    {
    }
}
