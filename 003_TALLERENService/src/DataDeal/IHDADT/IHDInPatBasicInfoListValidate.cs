namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDInPatBasicInfoListValidate：参数校验
    /// </summary>
    public partial class IHDInPatBasicInfoListValidate : ValidateBase
    {
    }
}
