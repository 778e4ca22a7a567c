namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDMedicalQCMSGExpListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDMedicalQCMSGExpListRule : RulesBase<IHDMedicalQCMSGExpListDAO, IHDMedicalQCMSGExpListValidater>
    {
        public IHDMedicalQCMSGExpListRule(IHDMedicalQCMSGExpListDAO clsDAO) : base(clsDAO) { }
    }
}
