namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatMasterIndexValidate：参数校验
    /// </summary>
    public class PatMasterIndexValidate : ValidateBase
    {
    }
}
