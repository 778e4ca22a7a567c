namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDictValidate：参数校验
    /// </summary>
    public class DrugDictValidate : ValidateBase
    {
    }
}
