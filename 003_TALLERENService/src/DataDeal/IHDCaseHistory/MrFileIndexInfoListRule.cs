namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrFileIndexInfoListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class MrFileIndexInfoListRule : RulesBase<MrFileIndexInfoListDAO, MrFileIndexInfoListValidate>
    {
        public MrFileIndexInfoListRule(MrFileIndexInfoListDAO clsDAO) : base(clsDAO) { }
    }
}
