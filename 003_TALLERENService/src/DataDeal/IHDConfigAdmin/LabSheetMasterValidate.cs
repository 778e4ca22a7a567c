namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// LabSheetMasterValidate：参数校验
    /// </summary>
    public class LabSheetMasterValidate : ValidateBase
    {
    }
}
