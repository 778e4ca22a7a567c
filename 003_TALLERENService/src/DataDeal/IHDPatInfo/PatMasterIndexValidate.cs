namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatMasterIndexValidate：参数校验
    /// </summary>
    public partial class PatMasterIndexValidate : ValidateBase
    {
    }
}
