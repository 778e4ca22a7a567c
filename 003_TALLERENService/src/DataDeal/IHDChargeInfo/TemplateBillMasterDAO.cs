using NHibernate;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// TemplateBillMasterDAO：数据访问
    /// </summary>
    public partial class TemplateBillMasterDAO : DAOBase
    {
        public TemplateBillMasterDAO(ISession session) : base(session) { }
    }
}
