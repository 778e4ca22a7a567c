namespace DataDeal.IHDInpNursingCare
{
    /// <summary>
    /// CarePerformDeptDictValidate：参数校验
    /// </summary>
    public class CarePerformDeptDictValidate : ValidateBase
    {
    }
}
