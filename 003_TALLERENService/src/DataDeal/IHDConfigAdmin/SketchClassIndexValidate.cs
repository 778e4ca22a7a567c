namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// SketchClassIndexValidate：参数校验
    /// </summary>
    public class SketchClassIndexValidate : ValidateBase
    {
    }
}
