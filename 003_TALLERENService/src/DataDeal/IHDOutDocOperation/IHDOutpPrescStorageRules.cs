namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// IHDOutpPrescStorageRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDOutpPrescStorageRules : RulesBase<IHDOutpPrescStorageDAO, IHDOutpPrescStorageValidate>
    {
        public IHDOutpPrescStorageRules(IHDOutpPrescStorageDAO clsDAO) : base(clsDAO) { }
    }
}
