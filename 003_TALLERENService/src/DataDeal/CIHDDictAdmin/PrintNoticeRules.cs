namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PrintNoticeRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PrintNoticeRules : RulesBase<PrintNoticeDAO, PrintNoticeValidate>
    {
        public PrintNoticeRules(PrintNoticeDAO clsDAO) : base(clsDAO) { }
    }
}
