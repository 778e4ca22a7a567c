using NHibernate;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// TemplateBillItemsDAO：数据访问
    /// </summary>
    public partial class TemplateBillItemsDAO : DAOBase
    {
        public TemplateBillItemsDAO(ISession session) : base(session) { }
    }
}
