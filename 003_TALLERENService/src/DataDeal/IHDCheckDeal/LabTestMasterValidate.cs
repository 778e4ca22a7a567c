namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestMasterValidate：参数校验
    /// </summary>
    public class LabTestMasterValidate : ValidateBase
    {
    }
}
