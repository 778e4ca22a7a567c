namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationScheduleRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OperationScheduleRules : RulesBase<OperationScheduleDAO, OperationScheduleValidate>
    {
        public OperationScheduleRules(OperationScheduleDAO clsDAO) : base(clsDAO) { }
    }
}
