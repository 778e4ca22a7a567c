namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDispenseReqValidate：参数校验
    /// </summary>
    public class DrugDispenseReqValidate : ValidateBase
    {
    }
}
