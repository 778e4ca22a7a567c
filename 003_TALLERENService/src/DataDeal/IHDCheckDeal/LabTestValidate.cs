namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestValidate：参数校验
    /// </summary>
    public class LabTestValidate : ValidateBase
    {
    }
}
