namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDispenseReqValidate：参数校验
    /// </summary>
    public partial class DrugDispenseReqValidate : ValidateBase
    {
    }
}
