namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationReportRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OperationReportRules : RulesBase<OperationReportDAO, OperationReportValidate>
    {
        public OperationReportRules(OperationReportDAO clsDAO) : base(clsDAO) { }
    }
}
