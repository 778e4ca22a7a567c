namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugInfoValidate：参数校验
    /// </summary>
    public class DrugInfoValidate : ValidateBase
    {
    }
}
