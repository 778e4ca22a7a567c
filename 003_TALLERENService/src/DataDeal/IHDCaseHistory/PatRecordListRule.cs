namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// PatRecordListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PatRecordListRule : RulesBase<PatRecordListDAO, PatRecordListValidate>
    {
        public PatRecordListRule(PatRecordListDAO clsDAO) : base(clsDAO) { }
    }
}
