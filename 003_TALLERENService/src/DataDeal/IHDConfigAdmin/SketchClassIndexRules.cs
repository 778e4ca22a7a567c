namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// SketchClassIndexRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class SketchClassIndexRules : RulesBase<SketchClassIndexDAO, SketchClassIndexValidate>
    {
        public SketchClassIndexRules(SketchClassIndexDAO clsDAO) : base(clsDAO) { }
    }
}
