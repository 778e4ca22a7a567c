namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDInPatBasicInfoListValidate：参数校验
    /// </summary>
    public class IHDInPatBasicInfoListValidate : ValidateBase
    {
    }
}
