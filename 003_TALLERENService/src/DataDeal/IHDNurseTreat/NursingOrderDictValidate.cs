namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NursingOrderDictValidate：参数校验
    /// </summary>
    public class NursingOrderDictValidate : ValidateBase
    {
    }
}
