namespace DataDeal.IHDADT
{
    /// <summary>
    /// HospitalIndexValidate：参数校验
    /// </summary>
    public class HospitalIndexValidate : ValidateBase
    {
    }
}
