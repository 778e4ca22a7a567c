namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatVisitValidate：参数校验
    /// </summary>
    public partial class PatVisitValidate : ValidateBase
    {
    }
}
