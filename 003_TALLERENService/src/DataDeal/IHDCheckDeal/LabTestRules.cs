namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LabTestRules : RulesBase<LabTestDAO, LabTestValidate>
    {
        public LabTestRules(LabTestDAO clsDAO) : base(clsDAO) { }
    }
}
