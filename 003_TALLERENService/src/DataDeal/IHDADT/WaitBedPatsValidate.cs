namespace DataDeal.IHDADT
{
    /// <summary>
    /// WaitBedPatsValidate：参数校验
    /// </summary>
    public class WaitBedPatsValidate : ValidateBase
    {
    }
}
