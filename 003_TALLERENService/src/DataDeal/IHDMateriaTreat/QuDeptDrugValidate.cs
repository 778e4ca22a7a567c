namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// QuDeptDrugValidate：参数校验
    /// </summary>
    public class QuDeptDrugValidate : ValidateBase
    {
    }
}
