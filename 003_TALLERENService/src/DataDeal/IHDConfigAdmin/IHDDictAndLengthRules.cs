namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDDictAndLengthRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDDictAndLengthRules : RulesBase<IHDDictAndLengthDAO, IHDDictAndLengthValidate>
    {
        public IHDDictAndLengthRules(IHDDictAndLengthDAO clsDAO) : base(clsDAO) { }
    }
}
