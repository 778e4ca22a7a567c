namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDictValidate：参数校验
    /// </summary>
    public partial class DrugDictValidate : ValidateBase
    {
    }
}
