namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// EcgExamDataRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class EcgExamDataRules : RulesBase<EcgExamDataDAO, EcgExamDataValidate>
    {
        public EcgExamDataRules(EcgExamDataDAO clsDAO) : base(clsDAO) { }
    }
}
