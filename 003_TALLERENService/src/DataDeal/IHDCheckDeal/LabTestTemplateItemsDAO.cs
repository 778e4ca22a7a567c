using NHibernate;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestTemplateItemsDAO：数据访问
    /// </summary>
    public partial class LabTestTemplateItemsDAO : DAOBase
    {
        public LabTestTemplateItemsDAO(ISession session) : base(session) { }
    }
}
