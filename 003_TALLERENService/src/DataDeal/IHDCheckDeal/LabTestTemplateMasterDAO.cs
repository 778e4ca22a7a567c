using NHibernate;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestTemplateMasterDAO：数据访问
    /// </summary>
    public partial class LabTestTemplateMasterDAO : DAOBase
    {
        public LabTestTemplateMasterDAO(ISession session) : base(session) { }
    }
}
