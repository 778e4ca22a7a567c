namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// SketchClassIndexValidate：参数校验
    /// </summary>
    public partial class SketchClassIndexValidate : ValidateBase
    {
    }
}
