using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDExamTemplateListDAO：数据访问
    /// </summary>
    public partial class IHDExamTemplateListDAO : DAOBase
    {
        public IHDExamTemplateListDAO(ISession session) : base(session) { }
    }
}
