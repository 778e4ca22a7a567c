namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// DocOrderPatInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DocOrderPatInfoRules : RulesBase<DocOrderPatInfoDAO, DocOrderPatInfoValidate>
    {
        public DocOrderPatInfoRules(DocOrderPatInfoDAO clsDAO) : base(clsDAO) { }
    }
}
