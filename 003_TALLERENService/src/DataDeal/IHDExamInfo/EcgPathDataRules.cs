namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// EcgPathDataRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class EcgPathDataRules : RulesBase<EcgPathDataDAO, EcgPathDataValidate>
    {
        public EcgPathDataRules(EcgPathDataDAO clsDAO) : base(clsDAO) { }
    }
}
