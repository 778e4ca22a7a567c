namespace DataDeal.IHDDataView
{
    /// <summary>
    /// DicomSettingInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DicomSettingInfoRules : RulesBase<DicomSettingInfoDAO, DicomSettingInfoValidate>
    {
        public DicomSettingInfoRules(DicomSettingInfoDAO clsDAO) : base(clsDAO) { }
    }
}
