namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpToRegisterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OutpToRegisterRules : RulesBase<OutpToRegisterDAO, OutpToRegisterValidate>
    {
        public OutpToRegisterRules(OutpToRegisterDAO clsDAO) : base(clsDAO) { }
    }
}
