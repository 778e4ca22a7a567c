namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MedicalQcMsgRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class MedicalQcMsgRule : RulesBase<MedicalQcMsgDAO, MedicalQcMsgValidater>
    {
        public MedicalQcMsgRule(MedicalQcMsgDAO clsDAO) : base(clsDAO) { }
    }
}
