namespace DataDeal.IHDADT
{
    /// <summary>
    /// WaitBedPatsValidate：参数校验
    /// </summary>
    public partial class WaitBedPatsValidate : ValidateBase
    {
    }
}
