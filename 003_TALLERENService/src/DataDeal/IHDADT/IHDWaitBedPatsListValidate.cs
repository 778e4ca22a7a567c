namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDWaitBedPatsListValidate：参数校验
    /// </summary>
    public class IHDWaitBedPatsListValidate : ValidateBase
    {
    }
}
