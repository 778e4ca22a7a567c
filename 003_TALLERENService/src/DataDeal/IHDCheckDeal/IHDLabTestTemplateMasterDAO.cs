using NHibernate;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// IHDLabTestTemplateMasterDAO：数据访问
    /// </summary>
    public partial class IHDLabTestTemplateMasterDAO : DAOBase
    {
        public IHDLabTestTemplateMasterDAO(ISession session) : base(session) { }
    }
}
