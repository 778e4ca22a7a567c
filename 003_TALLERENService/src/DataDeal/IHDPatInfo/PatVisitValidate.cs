namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatVisitValidate：参数校验
    /// </summary>
    public class PatVisitValidate : ValidateBase
    {
    }
}
